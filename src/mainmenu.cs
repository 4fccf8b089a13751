/*
 * Draws the main menu in a 1024x768 layout scaled to the screen: a banner, a play button that
 * loads the LevelSelection scene, and two buttons that open store pages through
 * Application.OpenURL, each playing its own clip.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public float originalWidth = 1024F;
	public float originalHeight = 768F;
	public Vector3 scale;
	public Texture hintbg;
	public GUIStyle hunt;
	public GUIStyle more;
	public GUIStyle share;
	public AudioClip playsound;
	public AudioClip sharesound; 
	public AudioClip moresound;
	public bool start=true;
	/// <summary>
	/// Instance fields, separate from the static start and gamgui in guibackup.
	/// </summary>
	public bool gamgui=true;
    void Start () 
	{
	// Runs on every visit to the menu, so the "Levels" progression used by the next-level button
	// restarts at 1.
	PlayerPrefs.SetInt("Levels",1);
	start=true;
	gamgui=true;
	}
	void Update () 
	{
	
	}
    void OnGUI()
	{
	   scale.x = Screen.width/originalWidth; // calculate hor scale
	   scale.y = Screen.height/originalHeight; // calculate vert scale
	   scale.z = 1;
	   // substitute matrix - only scale is altered from standard
       GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);	
		
		GUI.DrawTexture(new Rect(originalWidth/2-375.5f,130f,768f,210f),hintbg);
		if(GUI.Button(new Rect(originalWidth-630f,originalHeight/2+110,235,252), "", hunt))
		{	
			audio.PlayOneShot(playsound);
			start=false;
			gamgui=false;
			Application.LoadLevel("LevelSelection");
		}
		
		if(GUI.Button(new Rect(originalWidth/2+380,originalHeight/2-240f,80f,80f), "", more))
		{
		audio.PlayOneShot(moresound);
		  Application.OpenURL("https://play.google.com/store/apps/developer?id=Synevo%20-%20Games&hl=en");
		}
		
		if(GUI.Button(new Rect(originalWidth/2+380,originalHeight/2-160f,80f,80f), "", share))
		{
		audio.PlayOneShot(sharesound);
		  Application.OpenURL("https://play.google.com/store/apps/details?id=com.synevo.desert.birds.sniper.shooting");
		}
		
    }
}
