/*
 * Runs the in-level interface and countdown: a hint panel until start is pressed, then a HUD with
 * timer, kill count and pause button, a pause menu, and success or failure panels. Public static
 * flags such as start, pause, resume, missionsuccess and killed carry state between Update, OnGUI
 * and waitcomplete, and other scripts can read or set them. When killed equals animal, the success
 * panel shows three seconds later and progress is written to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class guibackup : MonoBehaviour {
	
	public Vector3 scale;
	public float originalWidth = 1024F;
	public float originalHeight = 768F;
	public static bool gamgui = true;
	public static bool addstatus = true;
	public static string hint;
	public static string headhint;
	public static bool pause=false;
	public static bool resume=true;
	public static bool gameover=false;
	public static bool missionsuccess=false;	
	public static bool dir=false;
	public static bool time=false;
	/// <summary>
	/// Seconds the countdown starts from; timeCount is this minus whole seconds elapsed, and it
	/// goes below zero because nothing here stops it.
	/// </summary>
	public static int time_Limit=15;
	public static bool start=true;
	public static int animal=4;
	public int loadlevel;
	public int savedlevel;
	/// <summary>
	/// Refreshed every frame while the hint panel shows, so elapsed time counts from the frame in
	/// which start turns false.
	/// </summary>
	private int startTime;
	private int timeCount;
	public static int killed=0;
	public GUIStyle empty;
	public GUIStyle btnstyle;
	public GUIStyle homestyle;
	public GUIStyle resumestyle;
	public GUIStyle retrystyle;
	public GUIStyle nextstyle;
	public GUIStyle startstyle;
	public GUIStyle textstyle;
	public GUIStyle menustyle;
	public GUIStyle pause1;
	public GUIStyle timer;
	public GUIStyle fire;
	public Texture pausetext;
	public Texture bg;
	public Texture pausedtext;
	public Texture completedtext;
	public Texture failedtext;
	public Texture hintbg;
	public Texture bar;	
	bool showads=true;
	
	/// <summary>
	/// Static fields keep their values across a scene load, so each is reset here; an unset
	/// "levels" key reads as 0.
	/// </summary>
	void Start () {
		showads=true;
		start=true;
		pause=false;
		resume=true;
		gameover=false;
		missionsuccess=false;
		gamgui=true;
		killed=0;
		time=true;
		dir=false;
		loadlevel = Application.loadedLevel;
		savedlevel =PlayerPrefs.GetInt("levels");
		addstatus=true;
	}
	
	void Update () {
	
	  if(Input.GetKeyDown(KeyCode.Escape))
	  {
	     Application.Quit();
	  }
	
		// Clearing time freezes timeCount at its last value.
		if(killed == animal)
	    {
	        time=false;
			StartCoroutine(waitcomplete());	
		}
		if(start==true)
		{
			startTime=(int)Time.time;
		}
		else
		{
			if(time==true)
			{
				// Time.time is scaled, so the count stops while the game is paused. Example:
				// startTime 10 and Time.time 14.6 give 4 seconds elapsed, then 15 - 4 = 11.
				timeCount = (int)Time.time - startTime;
				timeCount = time_Limit-timeCount;
			}
		}
		
	}
	
	void OnGUI()
	{
		// Screen.width is an int divided by a float, e.g. 2048 / 1024 = 2.0, and every Rect below
		// is in 1024x768 units.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);	

	 if(start==true)
		{
			GUI.DrawTexture(new Rect(originalWidth/2-366f,originalHeight/2-237f,733,474),hintbg);
			GUI.Label(new Rect(originalWidth/2-275,originalHeight/2-40,700f,100f), hint,textstyle);
			GUI.Label(new Rect(originalWidth/2-275,originalHeight/2,700f,100f), headhint,textstyle);
		
			// Clearing start here lets the start == false block below draw the HUD in this same
			// OnGUI pass.
			if(GUI.Button(new Rect(originalWidth/2-150,originalHeight/2+110,300f,100f), "", startstyle))
			{	
				start=false;
				gamgui=false;
			}
		}
		
		 
		
		
         // The pause, success and failure blocks are separate ifs, so any panels whose flags are
         // set draw on top of one another.
         if(	start==false)
		 {
		    if(resume==true)
		    {
			    GUI.DrawTexture(new Rect(originalWidth/2-500f,80,250,80),bar);
			    GUI.DrawTexture(new Rect(originalWidth/2-500f,160f,250f,80),bg);
				GUI.Label(new Rect(135,175,256,128),"" + timeCount.ToString(),timer);
				GUI.Label(new Rect(135,100,256,128),"" + killed.ToString() + " / " + animal.ToString(),timer);
			
		    	// A zero timeScale also holds any WaitForSeconds coroutine, such as waitcomplete,
		    	// until a button sets it back to 1.
		    	if(GUI.Button(new Rect(originalWidth-100f,80,80f,80f), "", pause1))
			    {
			 	   gamgui=true;
				   pause=true;
				   resume=false;	
				   Time.timeScale =0;			   		 
			    } 
		    } 
	        if(pause==true)
	    	{
			    GUI.DrawTexture(new Rect(originalWidth/2-366f,originalHeight/2-237f,637,540f),pausedtext);
			
		    	// Time.timeScale is global and survives LoadLevel, so each exit resets it to 1
		    	// before the scene changes.
		    	if(GUI.Button(new Rect(originalWidth/2-220f,originalHeight/2+80,333,109f), "", menustyle))
			    {
				    gamgui=false;	
				    pause=false;
				    resume=true;
					Time.timeScale =1;			   		
				    Application.LoadLevel("LevelSelection");
			    } 
			    if(GUI.Button(new Rect(originalWidth/2-220,originalHeight/2-10,333,109f), "", retrystyle))
			    {
		  	      gamgui=false;	
				  pause=false;
				  resume=true;
				  	Time.timeScale =1;			   		
			  	  Application.LoadLevel(Application.loadedLevel); 
			    } 
			    if(GUI.Button(new Rect(originalWidth/2-220f,originalHeight/2-100,333f,109f), "", resumestyle))
			    {
				   gamgui=false;	
				   pause=false;
				   resume=true;	
				   	Time.timeScale =1;			
			    } 
		    
	     	} 
	        if(missionsuccess==true)
	    	{	
				resume=false;
				
			if(showads==true)
			{
				
				if(Application.loadedLevelName == "GamePlay")
				{
				 // Each test matches one level n from 1 to 9 and, if completedLevels is not past
				 // n, sets it to n + 1, e.g. Levels 3 and completedLevels 2 give 4; Levels itself
				 // is unchanged, so at most one test writes.
				 if(PlayerPrefs.GetInt("Levels")==1 &&PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",2);
			
					}
			 
				  if(PlayerPrefs.GetInt("Levels")==2 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",3);
				
					}
				   if(PlayerPrefs.GetInt("Levels")==3 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",4);
				
					}
				   if(PlayerPrefs.GetInt("Levels")==4 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",5);
				
					}
				   if(PlayerPrefs.GetInt("Levels")==5 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",6);
					
					}
				   if(PlayerPrefs.GetInt("Levels")==6 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",7);
				
					}
				   if(PlayerPrefs.GetInt("Levels")==7 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",8);
				
					}
				   if(PlayerPrefs.GetInt("Levels")==8 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",9);
		
					}
				   if(PlayerPrefs.GetInt("Levels")==9 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
					{
					PlayerPrefs.SetInt("completedLevels",10);
					
					}
				  
				} 
				showads=false;
			}
			 GUI.DrawTexture(new Rect(originalWidth/2-366f,originalHeight/2-237f,637,540f),completedtext);
		    	if(GUI.Button(new Rect(originalWidth/2-220,originalHeight/2-100f,333f,109f), "", retrystyle))
			    {
				    Application.LoadLevel(Application.loadedLevel);
			    } 
			    if(GUI.Button(new Rect(originalWidth/2-220f,originalHeight/2+10,333f,109f), "", menustyle))
			    {
					gamgui=false;	
						pause=false;
						resume=true;
						Time.timeScale=1;			   		
						Application.LoadLevel("LevelSelection");
			    } 	
			    if(GUI.Button(new Rect(originalWidth/2-220f,originalHeight/2+110,333f,109f), "", nextstyle))
			    {					
						Time.timeScale=1;			
						// Advances "Levels" from n to n + 1 for n from 1 to 9, e.g. 3 to 4; any
						// other value is left as it is, and the scene reloads either way.
						if(PlayerPrefs.GetInt("Levels")==1)
						{
							PlayerPrefs.SetInt("Levels",2);
							
						}
					else if(PlayerPrefs.GetInt("Levels")==2)
						{
							PlayerPrefs.SetInt("Levels",3);
						
						}
					else if(PlayerPrefs.GetInt("Levels")==3)
						{
							Debug.Log("level 4 called");
							PlayerPrefs.SetInt("Levels",4);

						}
					else if(PlayerPrefs.GetInt("Levels")==4)
						{
							PlayerPrefs.SetInt("Levels",5);
					
						}
					else if(PlayerPrefs.GetInt("Levels")==5)
						{
							PlayerPrefs.SetInt("Levels",6);
						}
					else if(PlayerPrefs.GetInt("Levels")==6)
						{
							PlayerPrefs.SetInt("Levels",7);
						}
					else if(PlayerPrefs.GetInt("Levels")==7)
						{
							PlayerPrefs.SetInt("Levels",8);
						}
					else if(PlayerPrefs.GetInt("Levels")==8)
						{
							PlayerPrefs.SetInt("Levels",9);
						}
					else if(PlayerPrefs.GetInt("Levels")==9)
						{
							PlayerPrefs.SetInt("Levels",10);
						}

						Application.LoadLevel(Application.loadedLevel);
			    }
				// Runs once per scene: loadlevel goes from the scene index to the next one, e.g.
				// index 3 becomes 4, and Locking stores it if it is higher than savedlevel.
				if(addstatus==true)
				{
		         loadlevel = loadlevel + 1;
				 Locking();
				 addstatus=false;
				}
			} 
			if(gameover==true)
			{
				resume=false;
				gamgui=true;
				// Clearing showads stops the success block from writing progress if it draws
				// later.
				if(showads==true)
				{
					showads=false;
				}
			 GUI.DrawTexture(new Rect(originalWidth/2-366f,originalHeight/2-237f,637,540f),failedtext);
		    	if(GUI.Button(new Rect(originalWidth/2-220,originalHeight/2-100f,333f,109f), "", retrystyle))
			    {
				    Application.LoadLevel(Application.loadedLevel);
			    } 
			    if(GUI.Button(new Rect(originalWidth/2-220f,originalHeight/2+10,333f,109f), "", menustyle))
			    {
					gamgui=false;	
						pause=false;
						resume=true;
						Time.timeScale=1;			   		
						Application.LoadLevel("LevelSelection");
			    } 
			}
		  	
		 }

       	GUI.matrix = svMat; // restore matrix
	
	}
	
	/// <summary>
	/// Waits three seconds of scaled time, so a pause lengthens the wait, then raises success and
	/// clears gameover so the failure panel does not draw with it.
	/// </summary>
	IEnumerator waitcomplete()
	{
		yield return new WaitForSeconds (3F);
		missionsuccess=true;
		gameover=false;
	}
	
	// Level Locking process
	
	void Locking ()
	{
		// Only raises the stored value; "levels" is a key separate from "Levels" and
		// "completedLevels", because PlayerPrefs keys are case-sensitive.
		if(loadlevel > savedlevel)
		{
			PlayerPrefs.SetInt("levels",loadlevel);
		}
	}
	
}
