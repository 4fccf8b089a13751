/*
 * Draws the level-select screen and starts a chosen level. Start reads how many levels are
 * unlocked from PlayerPrefs; OnGUI then draws ten buttons, level 1 always active and level n
 * active only when that count is at least n, with a lock button in its place otherwise. Clicking
 * an open level stores its number under "Levels" and loads the GamePlay scene.
 */
using UnityEngine;

public class selectlevel : MonoBehaviour
{
    public Vector3 scale;
    /// <summary>
    /// Static and set true in Start; while it is false, OnGUI draws nothing.
    /// </summary>
    public static bool start = true;
    public int a;
    public float originalWidth = 1024f;
    public float originalHeight = 768f;
    public GUIStyle back;
    public Texture levelselection;
    public AudioClip playSound, backsound, levelsound;
	public GUIStyle level1;
	public GUIStyle levellock;
	public GUIStyle level2;
	public GUIStyle level3;
	public GUIStyle level4;
	public GUIStyle level5;
	public GUIStyle level6;
	public GUIStyle level7;
	public GUIStyle level8;
	public GUIStyle level9;
    public GUIStyle level10;
    void Start()
    {
        start = true;
		// An unset key gives 0, which still leaves level 1 open, since its button is drawn without
		// a check.
		a = PlayerPrefs.GetInt("completedLevels");
    }
    // Update is called once per frame
    void Update()
    {

    }
    void OnGUI()
    {
        // Everything is laid out in a 1024x768 space and stretched to the screen; on 2048x1536 the
        // scale is 2 on both axes, so a 155x165 button covers 310x330 pixels.
        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
        if (start == true)
        {
            // Centered panel: 512 - 440 = 72, so the 880-wide texture spans x 72 to 952.
            GUI.DrawTexture(new Rect(originalWidth / 2 - 440, 80, 880, 600), levelselection);
            // Back button in the lower-left corner, at x 22 and y 668 in layout space.
            if (GUI.Button(new Rect(originalWidth / 2 - 490, originalHeight - 100, 96, 96),"",back))
            {
                audio.PlayOneShot(backsound);
                Application.LoadLevel("mainmenu");
            }
			if (GUI.Button(new Rect(originalWidth / 2 - 370, originalHeight / 2- 130, 155, 165), "", level1))
			{
				audio.PlayOneShot(playSound);
                PlayerPrefs.SetInt("Levels" , 1);
                audio.PlayOneShot(playSound);
			      Application.LoadLevel("GamePlay");
			}
			// Buttons form two rows of five: offsets -370, -220, -70, +80 and +230 from the center
			// give columns at x 142, 292, 442, 592 and 742; the top row sits at y 254 and the
			// bottom row at y 424.
			if(a>=2)
			{
				if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2- 130, 155, 165), "", level2))
				{
					PlayerPrefs.SetInt("Levels" , 2);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				// The lock button's click result is discarded, so a locked slot does nothing when
				// pressed.
				GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2- 130, 155, 165), "",levellock);
			}
			if(a>=3)
			{
				if (GUI.Button(new Rect(originalWidth / 2 - 70, originalHeight / 2- 130, 155, 165), "", level3))
				{
					PlayerPrefs.SetInt("Levels" , 3);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 -70, originalHeight / 2- 130, 155, 165), "",levellock);
			}
			if(a>=4)
			{
				if (GUI.Button(new Rect(originalWidth / 2 + 80, originalHeight / 2- 130, 155, 165), "", level4))
				{
					PlayerPrefs.SetInt("Levels" , 4);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 + 80, originalHeight / 2- 130, 155, 165), "",levellock);
			}
			if(a>= 5)
			{
				if (GUI.Button(new Rect(originalWidth / 2 + 230, originalHeight / 2- 130, 155, 165), "", level5))
				{
					PlayerPrefs.SetInt("Levels" , 5);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 + 230, originalHeight / 2- 130, 155, 165), "",levellock);
			}
			// With a equal to 5, levels 1 to 5 are open and buttons 6 to 10 show the lock style.
			if(a>= 6)
			{
				if (GUI.Button(new Rect(originalWidth / 2 - 370, originalHeight / 2 + 40, 155, 165), "", level6))
				{
					PlayerPrefs.SetInt("Levels" , 6);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 -370, originalHeight / 2 + 40, 155, 165), "",levellock);
			}
			if(a>= 7)
			{
				if (GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 + 40, 155, 165), "", level7))
				{
					audio.PlayOneShot(playSound);
					PlayerPrefs.SetInt("Levels" , 7);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 - 220, originalHeight / 2 + 40, 155, 165), "",levellock);
			}
			if(a>= 8)
			{
				if (GUI.Button(new Rect(originalWidth / 2 - 70, originalHeight / 2 + 40, 155, 165), "", level8))
				{
					PlayerPrefs.SetInt("Levels" , 8);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 - 70, originalHeight / 2 + 40, 155, 165), "", levellock);
			}
			if(a>= 9)
			{
				if (GUI.Button(new Rect(originalWidth / 2 + 80, originalHeight / 2 + 40, 155, 165), "", level9))
				{
					PlayerPrefs.SetInt("Levels" , 9);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 + 80, originalHeight / 2 + 40, 155, 165), "", levellock);
			}
			if(a>= 10)
			{
				if (GUI.Button(new Rect(originalWidth / 2 + 230, originalHeight / 2 + 40, 155, 165), "", level10))
				{
					PlayerPrefs.SetInt("Levels" , 10);
					audio.PlayOneShot(playSound);
					Application.LoadLevel("GamePlay");
				}
			}
			else
			{
				GUI.Button(new Rect(originalWidth / 2 + 230, originalHeight / 2 + 40, 155, 165), "", levellock);
			}
        }
    }
}
