/*
 * Runs a timed level's screen flow: a hint panel with a start button, then a HUD with the
 * countdown, the kill tally and a pause button, then a completed or failed panel with retry, menu
 * and next buttons. Update turns time and the kill count into the outcome flags. OnGUI reads those
 * flags on each GUI pass to pick the panels, and turns button presses back into flag changes,
 * Time.timeScale changes and scene loads. The flags are static, so they outlive a scene load, and
 * Start resets each one. On success the stored level progress in PlayerPrefs is raised once per
 * scene.
 */
using UnityEngine;
using System.Collections;

public class newguiscript : MonoBehaviour
{
	/// <summary>
	/// Ratio of the real screen to the reference layout. OnGUI rebuilds it on every pass, with z
	/// left at 1.
	/// </summary>
	public Vector3 scale;
	public static string hint;
	public static string headhint;
	public static bool pause;
	public static bool resume;
	public static bool gameover;
	public static bool missionsuccess;
	public static bool dir;
	public static bool time;
	/// <summary>
	/// Build index of this scene, taken in Start. It is raised by one on success before Locking
	/// compares it with savedlevel.
	/// </summary>
	public int loadlevel;
	/// <summary>
	/// Value stored under the key levels, which Locking may overwrite.
	/// </summary>
	public int savedlevel;
    public AudioClip button;
    private int startTime;
    /// <summary>
    /// Seconds left on the countdown. It stays 0 until the first Update after start is pressed.
    /// </summary>
    private int timeCount;
    /// <summary>
    /// Kill tally drawn on the HUD. When it equals animal, the level is won.
    /// </summary>
    public static int killed;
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
    /// <summary>
    /// Makes the progress writes below run only on the first GUI pass after success.
    /// </summary>
    private bool showads = true;
    /// <summary>
    /// Reference layout size. Every Rect in OnGUI is given in these units and is then scaled to the
    /// screen.
    /// </summary>
    public float originalWidth = 1024.0f;
    public float originalHeight = 768.0f;
    /// <summary>
    /// True while the hint, pause or fail panel is up. False while play runs.
    /// </summary>
    public static bool gamgui = true;
	/// <summary>
	/// Guard that lets Locking run only once per scene.
	/// </summary>
	public static bool addstatus = true;
	/// <summary>
	/// Countdown length in seconds.
	/// </summary>
	public static int time_Limit = 15;
    public static bool start=true;
 	/// <summary>
 	/// Number of kills that ends the level.
 	/// </summary>
 	public static int animal = 4;
    /// <summary>
    /// Static fields keep their values across scene loads, so each one is reset here. Without that,
    /// a retry could start paused, won or failed.
    /// </summary>
    void Start()
	{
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
		savedlevel = PlayerPrefs.GetInt ("levels");
		addstatus = true;
	}
	void Update()
	{
        if(Input.GetKeyDown(KeyCode.Escape))

        {

            Application.Quit();
            
        }
        // Example: with animal 4, the fourth kill freezes the countdown, and waitcomplete sets
        // missionsuccess three seconds later. The condition stays true on later frames, so the
        // coroutine is started again on each of them.
        if (killed == animal)
        {
            time = false;
            StartCoroutine(waitcomplete());
        }

        // While the hint is shown, startTime keeps tracking the current whole second, so the
        // countdown starts from the moment the start button is pressed.
        if (start)
		{
			startTime = (int)Time.time;
		}
		else if(time)
        {
			// Example: time_Limit 15 and start pressed at Time.time 40.7 give startTime = 40; at
			// 47.2 the display reads 15 - (47 - 40) = 8. Time.time stops while Time.timeScale is
			// 0, so the pause menu also halts the countdown.
			timeCount = (int)Time.time-startTime;
		    timeCount = time_Limit-timeCount;
        }
	    // Because time turns false at the last kill, timeCount freezes at its value then. This
	    // fires after that only if the value was already 0 or below.
	    if (start==false && timeCount<=0 &&  missionsuccess==false)
        {
				gameover = true;
        }
    }
	void OnGUI()
	{
        // Example: a 2048x1536 screen gives scale (2, 2, 1), so a Rect laid out for 1024x768
        // covers the same share of the screen.
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        Matrix4x4 svMat = GUI.matrix; // save current matrix
                                      // substitute matrix - only scale is altered from standard
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		Debug.Log ("Selected Level :"+PlayerPrefs.GetInt("Levels"));
		if (start)
        {
            GUI.DrawTexture (new Rect(originalWidth / 2 - 366, originalHeight / 2 - 237, 733, 474), hintbg);
			GUI.Label(new Rect(originalWidth/2-275,originalHeight/2-40,700,100),hint,textstyle);
			GUI.Label(new Rect(originalWidth/2-275,originalHeight/2,700,100),headhint,textstyle);
            if (GUI.Button(new Rect(originalWidth / 2 - 150, originalHeight / 2 + 110, 300, 100), string.Empty, startstyle))
            {
                // Clearing start also stops Update from moving startTime, which fixes the
                // countdown's origin.
                start = false;
				gamgui=false;
            }
        }
		// This is not an else, so the press that clears start inside the block above also lets the
		// HUD draw in the same pass.
		if (!start)
        {
	 		if(resume)
			{
				GUI.DrawTexture (new Rect(originalWidth/2-500,80, 250, 80),bar);
				GUI.DrawTexture (new Rect(originalWidth/2-500,160, 250, 80), bg);
                // Both labels use fixed x and y values in reference units, so they sit at the left
                // edge at any resolution.
                GUI.Label(new Rect(135,175, 256, 128), timeCount.ToString(),timer);
                GUI.Label(new Rect(135,100, 256, 128), killed.ToString()+" / "+animal.ToString(),timer);
				// Setting Time.timeScale to 0 stops Time.time. That freezes the countdown in
				// Update and any scaled-time wait such as waitcomplete. Clearing resume hides the
				// HUD and this button.
				if (GUI.Button(new Rect(originalWidth-100,80, 80, 80), string.Empty,pause1))
                {
				    audio.PlayOneShot(button);
                    gamgui=true;
					pause = true;
					resume = false;
					Time.timeScale = 0;
				}
			}
			if(pause)
            {
                GUI.DrawTexture (new Rect(originalWidth/2-366, originalHeight/2-237,637,540), pausedtext);
                // Time.timeScale is global and survives a scene load, so it is set back to 1
                // before loading.
                if (GUI.Button(new Rect(originalWidth/2-220,originalHeight/2+80,333,109), string.Empty,menustyle))
                {
                    audio.PlayOneShot(button);
					gamgui=false;
					pause =false;
					resume =true;
					Time.timeScale =1;
					Application.LoadLevel("LevelSelection");
				}
				if (GUI.Button(new Rect(originalWidth/2-220,originalHeight/2-10,333,109), string.Empty,retrystyle))
                {
					gamgui=false;
					pause = false;
					resume = true;
					Time.timeScale = 1;
					Application.LoadLevel(Application.loadedLevel);
				}
				// Resume only restores the flags and the time scale. The scene keeps running from
				// where it was paused.
				if (GUI.Button(new Rect(originalWidth/2-220,originalHeight/2-100,333,109), string.Empty,resumestyle))
                {
					gamgui=false;
					pause = false;
					resume = true;
					Time.timeScale = 1;
				}
			}
            // Clearing resume hides the HUD. The panel stays up on every pass until one of its
            // buttons loads another scene.
            if (missionsuccess)
            {
					resume = false;
                if(showads)
                {
                   

                    // level1 records 2 and the level2 scene serves stored levels 2 to 9, each
                    // writing Levels + 1 only when completedLevels <= Levels, so replaying an
                    // earlier level never lowers progress. Example: Levels 4, completedLevels 3
                    // stores 5; Levels 4, completedLevels 7 leaves 7.
                    if (Application.loadedLevelName == "level1" && PlayerPrefs.GetInt("completedLevels") <= 1)
                    {
                        PlayerPrefs.SetInt("completedLevels", 2);

                    }
                    if (Application.loadedLevelName == "level2")
                    {
                        if (PlayerPrefs.GetInt("Levels")==2 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {


                            PlayerPrefs.SetInt("completedLevels", 3);

                        }
                        if (PlayerPrefs.GetInt("Levels") == 3 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                            PlayerPrefs.SetInt("completedLevels", 4);
                        }
                        if (PlayerPrefs.GetInt("Levels") == 4 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                            PlayerPrefs.SetInt("completedLevels", 5);

                        }
                        if (PlayerPrefs.GetInt("Levels") == 5 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                            PlayerPrefs.SetInt("completedLevels", 6);

                        }
                        if (PlayerPrefs.GetInt("Levels") == 6 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                         
                            PlayerPrefs.SetInt("completedLevels", 7);

                        }
                        if (PlayerPrefs.GetInt("Levels") == 7 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {


                            PlayerPrefs.SetInt("completedLevels", 8);

                        }
                        if (PlayerPrefs.GetInt("Levels") == 8 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {
                          
                            PlayerPrefs.SetInt("completedLevels", 9);

                        }
                        if (PlayerPrefs.GetInt("Levels") == 9 && PlayerPrefs.GetInt("completedLevels") <= PlayerPrefs.GetInt("Levels"))
                        {


                            PlayerPrefs.SetInt("completedLevels", 10);

                        }
                    }

                    showads = false;



} 
   
                    // The retry, menu and next buttons below are drawn on every pass while
                    // missionsuccess holds.
                    GUI.DrawTexture(new Rect(originalWidth / 2 - 366, originalHeight / 2 - 237, 637, 540), completedtext);
                
                    if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 - 100, 333, 109), string.Empty, retrystyle))
                    {
                        Application.LoadLevel(Application.loadedLevel);
                    }
                    if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 + 10, 333, 109), string.Empty, menustyle))
                    {
                        audio.PlayOneShot(button);
                        gamgui = false;
                        pause = false;
                        resume = true;
                        Time.timeScale = 1;
                        Application.LoadLevel("LevelSelection");
                    }
                    // Next raises Levels by one for stored values 1 to 9 and leaves any other
                    // value as it is. It then loads the Level2 scene whatever the value. Example:
                    // Levels 3 becomes 4, and "level 4 called" is logged.
                    if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 + 110, 333, 109), string.Empty, nextstyle))
                    {
                        Time.timeScale = 1;

                        if (PlayerPrefs.GetInt("Levels") == 1)
                        {
                            PlayerPrefs.SetInt("Levels", 2);
                        }
                        else if (PlayerPrefs.GetInt("Levels") == 2)
                        {
                            PlayerPrefs.SetInt("Levels", 3);
                        }
                        else if (PlayerPrefs.GetInt("Levels") == 3)
                        {
                            Debug.Log("level 4 called");
                            PlayerPrefs.SetInt("Levels", 4);
                        }
                        else if (PlayerPrefs.GetInt("Levels") == 4)
                        {
                            PlayerPrefs.SetInt("Levels", 5);

                        }
                        else if (PlayerPrefs.GetInt("Levels") == 5)
                        {
                            PlayerPrefs.SetInt("Levels", 6);

                        }
                        else if (PlayerPrefs.GetInt("Levels") == 6)
                        {
                            PlayerPrefs.SetInt("Levels", 7);

                        }
                        else if (PlayerPrefs.GetInt("Levels") == 7)
                        {
                            PlayerPrefs.SetInt("Levels", 8);

                        }
                        else if (PlayerPrefs.GetInt("Levels") == 8)
                        {
                            PlayerPrefs.SetInt("Levels", 9);
                        }
                        else if (PlayerPrefs.GetInt("Levels") == 9)
                        {
                            PlayerPrefs.SetInt("Levels", 10);
                        }



                        Application.LoadLevel("Level2");
                    }
                



				// Example: build index 3 with savedlevel 2 gives loadlevel 4, and Locking stores
				// 4. Clearing addstatus stops this from adding one again on the next pass.
				if (addstatus)
                {
				    loadlevel = loadlevel +1;
					Locking ();
					addstatus = false;
				}
			}
			// The fail panel replaces the HUD by clearing resume. Its retry button reloads the
			// current scene.
			if (gameover)
            {
				resume = false;
				gamgui=true;
					GUI.DrawTexture(new Rect(originalWidth/2-366, originalHeight/2-237, 637, 540),failedtext);
					if (GUI.Button(new Rect(originalWidth/2-220, originalHeight/2-100, 333, 109),string.Empty,retrystyle))
                   {
						Application.LoadLevel(Application.loadedLevel);
					}
					if (GUI.Button(new Rect(originalWidth/2-220, originalHeight/2+10, 333, 109), string.Empty,menustyle))
                   {
						gamgui=false;
						pause =false;
						resume =true;
						Time.timeScale =1;
						Application.LoadLevel("LevelSelection");
					}
				}
		}
        GUI.matrix = svMat; // restore matrix
    }
      /// <summary>
      /// WaitForSeconds runs on scaled time, so a pause stretches the three-second delay. Clearing
      /// gameover lets success override a fail flag set during the wait.
      /// </summary>
      IEnumerator waitcomplete()
    {
        yield return new WaitForSeconds(3);
        missionsuccess = true;
		gameover = false;        
    }
    /// <summary>
    /// Writes only when the new value is higher, so replaying an earlier level never lowers it.
    /// Example: saved 5 and loadlevel 4 leaves 5.
    /// </summary>
    void Locking()
	{
        if(loadlevel>savedlevel)
        {
            PlayerPrefs.SetInt("levels", loadlevel);
        }
    }
}
