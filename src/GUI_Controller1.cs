/*
 * Runs one level of the game. Update starts a countdown at the first tap and checks the static
 * kill count against targets for the level in the "Levels" preference. It then starts delayed
 * coroutines that set the win or loss flags, and OnGUI draws the intro popup, the HUD and the
 * pause, success and failure panels from those flags. The static fields survive scene loads, so
 * Awake and Start reset them. On success it writes progress to PlayerPrefs, and the Next button
 * advances "Levels" and reloads the same scene.
 */
using UnityEngine;
using System.Collections;

public class GUI_Controller1 : MonoBehaviour {

	public Vector3 scale;

	public static string hint;
	public static string headhint;

	public static bool pause;
	public static bool resume;

	public static bool gameover;
	public bool missionsuccess;

	public static bool gamgui=true;

	public static bool dir;
	public static bool time;
	/// <summary>
	/// Length of the countdown in whole seconds; Update subtracts elapsed seconds from it.
	/// </summary>
	public static int time_Limit=15;

	public int loadlevel;
	public int savedlevel;

	/// <summary>
	/// Static guard so Locking runs once per success, even though OnGUI draws the success panel
	/// many times.
	/// </summary>
	public static bool addstatus=true;

	public static bool start=true;
	private int startTime;
	private int timeCount;
	/// <summary>
	/// Only reset to zero in this class; Update compares it against the level targets and the HUD
	/// shows it beside animal.
	/// </summary>
	public static int killed;
	public static int animal=4;
	
	
	public GUIStyle resumestyle;
	public GUIStyle retrystyle;
	public GUIStyle nextstyle;
	public GUIStyle startstyle;
	public GUIStyle textstyle;
	public GUIStyle menustyle;
	public GUIStyle pause1;
	public GUIStyle timer;
	public GUIStyle fire;
	public Texture bg;
	public Texture pausedtext;
	public Texture completedtext;
	public Texture failedtext;
	public Texture hintbg;
	public Texture bar; 	

	public Texture levelpopup;
	public Texture level2popup;
	public Texture level3popup;
	public Texture level4popup;
	public Texture level5popup;
	public Texture level6popup;
	public Texture level7popup;
	public Texture level8popup;
	public Texture level9popup;
	public Texture level10popup;
	
	private bool pig = false;
	public AudioClip button;

	
	private bool horizontalOrientation;
	public float originalWidth = 1024f;   // define here the original resolution
	public float originalHeight = 768f; // you used to create the GUI contents 
	private bool showads = true;

	/// <summary>
	/// Shared by the pause, success and failure panels, so at most one of their guarded
	/// interstitials is shown per scene load.
	/// </summary>
	private bool show_AD = true;
/// <summary>
/// True until the first tap. While true, the level popup is drawn and a tap is accepted.
/// </summary>
public	bool handler=true;	
	// Use this for initialization

	private void Awake()
	{
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		GoogleMobileAdsDemoScript.RequestInterstitial();

		showads = true;
		start = true;
		pause = false;
		resume = true;
		gameover = false;
		missionsuccess = false;
		gamgui = true;
		killed = 0;
		// The count that the level's block in Update checks; 4 when "Levels" is not a level.
		int level = PlayerPrefs.GetInt("Levels");
		// For example, "Levels"=7 reads index 6, which is 5. That matches the killed==5 check for
		// level 7.
		animal = level>=1 && level<=10 ? new int[] {2, 3, 4, 3, 3, 4, 5, 2, 3, 8}[level-1] : 4;
		time = true;
		dir = false;
		loadlevel = Application.loadedLevel;
		// Lowercase "levels" is a different key from "Levels"; Locking compares against this value
		// and raises it.
		savedlevel = PlayerPrefs.GetInt("levels");
		addstatus=true;
		pig=false;
		handler = true;
	}
	/// <summary>
	/// Repeats the resets from Awake and also re-arms show_AD, which Awake leaves to the field
	/// initializer.
	/// </summary>
	void Start () {
		show_AD = true;
		showads = true;
		start = true;
		pause = false;
		resume = true;
		gameover = false;
		missionsuccess = false;
		gamgui = true;
		killed = 0;
		time = true;
		dir = false;
		loadlevel = Application.loadedLevel;
		savedlevel = PlayerPrefs.GetInt("levels");
		addstatus=true;
		pig=false;
handler = true;
}
	
	// Update is called once per frame
	void Update () {
		// On Android the back key arrives as Escape, so it quits the application.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}


		// While the intro is showing, startTime follows the current time, so the countdown starts
		// from the tap rather than from scene load.
		if(start==true)
		{
			startTime = (int)Time.time;
		}
		else if(time)
		{
			// Remaining seconds equal the limit minus whole seconds since the tap, e.g.
			// startTime=10, Time.time=22.4 gives 15-12=3. Time.time is scaled, so the count holds
			// still while timeScale is 0.
			timeCount = (int)Time.time - startTime;
			timeCount = time_Limit - timeCount;
		}
		// Loss on timeout unless the win flag is already set. Setting time false freezes timeCount
		// at a positive value, so a win in its 3-second wait cannot time out.
		if(!start && timeCount<=0 && !missionsuccess)
		{
			gameover=true;
		}
		
		if(PlayerPrefs.GetInt("Levels")==1)
		{
			
			// Level blocks check the same "Levels" value as Awake, so killed == animal holds
			// whenever the first count matches.
			if(killed == 2 && killed == animal)
			{
					time=false;
					// Called every frame while the condition holds, so several waits can run; the
					// first to finish sets the result 3 seconds after the target was reached.
					StartCoroutine(waitcomplete());

			}
		}
		if(PlayerPrefs.GetInt("Levels")==2)
		{
			
			if(killed == 3)
			{
								
				if(killed == animal)
				{

					time=false;
					StartCoroutine(waitcomplete());

				}
			}
		}
			if(PlayerPrefs.GetInt("Levels")==3)
			{
				
				if(killed == 4)
				{
									
					if(killed == animal)
					{
						time=false;
						StartCoroutine(waitcomplete());

					}
				}
			}

		
		if(PlayerPrefs.GetInt("Levels")==4)
		{
			
			if(killed == 3)
			{
								
		
					// Level 4: when both seagull flags are set, reaching 3 kills leads to a loss
					// after 2 seconds. Otherwise reaching 3 kills is a win.
					if(Seagull_Script.flying && Seagull_flying.waited)
					{
						if(killed == animal)
						{
							time=false;
							StartCoroutine(gamover());
						}
					}
						else
						{
						time=false;
							StartCoroutine(waitcomplete());

						}
				
			}
		}
			if(PlayerPrefs.GetInt("Levels")==5)
			{
				
				// Level 5 also needs seagulltwopoints.hit before the kill count counts as a win.
				if(killed == 3 && seagulltwopoints.hit)
				{
					if(killed == animal)
					{
						time=false;
					StartCoroutine(waitcomplete());
					}
				}
			}
		
		if(PlayerPrefs.GetInt("Levels")==6)
		{
			
			if(killed == 4)
			{
				// With both pigeon flags false the loss is immediate.
				if(!pigeonidlescript.idle1 && !pigeonidlescript.idle2)
				{
					gameover = true;
				}
				else
				{
					time=false;
					StartCoroutine(waitcomplete());
				}
			}

		}
		if(PlayerPrefs.GetInt("Levels")==7)
		{
			
			if(killed == 5)
			{
				
				
				if(killed == animal)
				{
					time=false;
					StartCoroutine(waitcomplete());
				}
				
			}
		}
		if(PlayerPrefs.GetInt("Levels")==8)
		{
			
			if(killed == 2 && killed == animal)
			{
					time=false;
					StartCoroutine(waitcomplete());

			}
		}
		if(PlayerPrefs.GetInt("Levels")==9)
		{
			
			// Levels 9 and 10 also require attackScript.fire to be set.
			if(killed == 3 && attackScript.fire)
			{
				if(killed == animal)
					{
						time=false;
					StartCoroutine(waitcomplete());

					}

			}
		}
		if(PlayerPrefs.GetInt("Levels")==10)
		{
			
			if(killed == 8 && attackScript.fire)
			{
				
					if(killed == animal)
					{

						time=false;
						StartCoroutine(waitcomplete());

					}
				
			}
		}
		// The first click or tap ends the intro. Clearing handler makes later clicks ignored here.
		if(Input.GetMouseButtonDown(0) && handler)
		{
			handler = false;
			start=false;
			gamgui=false;
		}
		
	}
	
	void OnGUI () {
		
		// For a 1920x1080 screen this gives x=1.875 and y=1.40625, so every Rect below is laid out
		// in 1024x768 space.
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // calculate vert scale
		scale.z = 1;
		
		var svMat = GUI.matrix; // save current matrix
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale); // substitute matrix - only scale is altered from standard
		if(PlayerPrefs.GetInt("Levels")==1)
		{
			if(handler == true)
			{
				// With the 1024x768 reference this puts the 849x680 popup at (67, 23).
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), levelpopup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==2)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level2popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==3)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level3popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==4)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level4popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==5)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level5popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==6)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level6popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==7)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level7popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==8)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level8popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==9)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level9popup);
			}
		}
		if(PlayerPrefs.GetInt("Levels")==10)
		{
			if(handler == true)
			{
				GUI.DrawTexture(new Rect( originalWidth/2 -445, originalHeight/2 -361,849,680), level10popup);
			}
		}


		if(start==true)
		{
			GUI.Label(new Rect(originalWidth/2- 275,originalHeight/2- 40 ,700 ,100), hint ,textstyle);
			GUI.Label(new Rect(originalWidth/2- 275,originalHeight/2  ,700 ,100), headhint ,textstyle);
		}
		if(start==false)
		{
			if(resume==true)
			{
				GUI.DrawTexture(new Rect(originalWidth/2-500,80,250 ,110 ), bar);
				GUI.DrawTexture(new Rect(originalWidth/2-500,170,250 ,110 ), bg);
				// The HUD shows remaining seconds and kills against the target, for example "2 /
				// 3".
				GUI.Label(new Rect(35 ,175 ,256 ,128 ), timeCount.ToString(), timer);
				GUI.Label(new Rect(35 ,85 ,256 ,128 ), killed.ToString()+" / "+animal.ToString(), timer);
				
				// Each pause press shows the "default" interstitial. The second, guarded call
				// shows only once per scene load.
				if( GUI.Button(new Rect(originalWidth-150 ,80,128 ,128), "" , pause1))
				{
				HZInterstitialAd.show("default");
					gamgui=true;
				
					pause=true;
					resume=false;
					// A time scale of zero freezes Time.time, so the countdown and any
					// WaitForSeconds coroutine stall until resume.
					Time.timeScale = 0;
										
										if(show_AD == true)
										{
											HZInterstitialAd.show("");
show_AD = false;				
										}
				}
			}
			
			
			if(pause==true)
			{
				GUI.DrawTexture(new Rect(originalWidth/2-335,originalHeight/2-237 ,669 ,573 ), pausedtext);
				
				if( GUI.Button(new Rect(originalWidth/2-165 ,originalHeight/2+80,175 ,175), "" , menustyle))
				{
					gamgui=false;
					pause=false;
					resume=true;
					// Time.timeScale persists across scene loads, so it is restored to 1 before
					// leaving the scene.
					Time.timeScale = 1;
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("LevelSelection");
				}
				
				
				
				if( GUI.Button(new Rect(originalWidth/2-80 ,originalHeight/2 - 70,175 ,175), "" , retrystyle))
				{
					
					gamgui=false;
					pause=false;
					resume=true;
					Time.timeScale = 1;
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();
					Application.LoadLevel(Application.loadedLevel);
				}
				// Resume only clears the pause flags; the countdown continues from where Time.time
				// stopped.
				if( GUI.Button(new Rect(originalWidth/2+5 ,originalHeight/2 + 80 ,175 ,175 ), "" , resumestyle))
				{
					gamgui=false;
					pause=false;
					resume=true;
					Time.timeScale = 1;
					
				}
			}
			
			// This block runs on every OnGUI call while the flag is set, so the preference writes
			// and button checks repeat each call.
			if(missionsuccess==true)
			{
				resume=false;
				
				
				if(showads == true)
				{
					if(Application.loadedLevelName == "GamePlay")
					{
						// Example: with Levels=3 and completedLevels=3, the value becomes 4. On
						// the next call 4 > 3, so nothing more is written.
						if(PlayerPrefs.GetInt("Levels")==1 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 2);
						}
						if(PlayerPrefs.GetInt("Levels")==2 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 3);
						}
						if(PlayerPrefs.GetInt("Levels")==3 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 4);
						}
						if(PlayerPrefs.GetInt("Levels")==4 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 5);
						}
						if(PlayerPrefs.GetInt("Levels")==5 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 6);
						}
						if(PlayerPrefs.GetInt("Levels")==6 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 7);
						}
						if(PlayerPrefs.GetInt("Levels")==7 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 8);
						}
						if(PlayerPrefs.GetInt("Levels")==8 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							PlayerPrefs.SetInt("completedLevels", 9);
						}
						if(PlayerPrefs.GetInt("Levels")==9 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
						{
							// There is no branch for level 10, so completing it leaves
							// completedLevels unchanged.
							PlayerPrefs.SetInt("completedLevels", 10);
						}
					}
					if(show_AD == true)
					{
						GoogleMobileAdsDemoScript.ShowInterstitial();
show_AD = false;
					}
				}
				
				GUI.DrawTexture(new Rect(originalWidth/2-335,originalHeight/2-237 ,669 ,573 ), completedtext);

				if( GUI .Button(new Rect(originalWidth/2-80,originalHeight/2 - 70,175 ,175), "" , retrystyle))
				{
					audio.PlayOneShot(button);
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();
					Application.LoadLevel(Application.loadedLevel);
				}

				if( GUI.Button(new Rect(originalWidth/2- 165,originalHeight/2 + 80,175 ,175), "" , menustyle))
				{
					gamgui=false;
					pause=false;
					resume=true;
					Time.timeScale = 1;
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("LevelSelection");
					}

				if( GUI.Button(new Rect(originalWidth/2+5,originalHeight/2+ 80 ,175 ,175 ), "" , nextstyle))
				{
					Time.timeScale = 1;
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();

					// The chain moves Levels from n to n+1 for 1 to 9. At level 10 nothing changes
					// and the same level reloads.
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

					// The same scene is reloaded; Awake then reads the new "Levels" value for its
					// target and popup.
					Application.LoadLevel(Application.loadedLevel);
				}
				if(addstatus)
				{
					// Example: a scene at build index 2 yields 3, and Locking stores it if
					// "levels" was lower.
					loadlevel=loadlevel+1;
					Locking();
					addstatus=false;
				}
			}
			
			// On loss the failure panel replaces the HUD, because resume is cleared.
			if(gameover==true)
			{
				resume=false;
				gamgui=true;
				if(show_AD == true)
				{
					GoogleMobileAdsDemoScript.ShowInterstitial();
					
					show_AD = false;
				}
				
				GUI.DrawTexture(new Rect(originalWidth/2- 335,originalHeight/2 - 237 ,669 ,573 ), failedtext);
				if( GUI.Button(new Rect(originalWidth/2-80 ,originalHeight/2 -70,175 ,175 ), "" , retrystyle))
				{
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();
					Application.LoadLevel(Application.loadedLevel);
				}
				if( GUI.Button(new Rect(originalWidth/2-80,originalHeight/2 + 80,175 ,175), "" , menustyle))
				{
					gamgui=false;
					pause=false;
					resume=true;
					Time.timeScale = 1;
					Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.DontShow);
					Handheld.StartActivityIndicator();
					Application.LoadLevel("LevelSelection");
				}
			}
		}
		GUI.matrix = svMat; // restore matrix
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so pausing delays the result. It clears gameover, so a loss
	/// set during the wait is overridden by the win.
	/// </summary>
	IEnumerator waitcomplete() {
		yield return new WaitForSeconds(3);
		missionsuccess=true;
		gameover=false;
	}
void Locking()
	{
		// Only raises the stored value. For example, loadlevel 3 against savedlevel 5 writes
		// nothing.
		if (loadlevel > savedlevel)
		{
			PlayerPrefs.SetInt ("levels", loadlevel);
		}
	}
/// <summary>
/// Loss path for level 4; the 2-second wait also uses scaled time.
/// </summary>
IEnumerator gamover() {
		yield return new WaitForSeconds (2);
		gameover = true;

}
}
