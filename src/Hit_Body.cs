using UnityEngine;

/// <summary>
/// The player's gun, on the GamePlay camera. A tap during play is a shot: it alarms the birds
/// through GUI_Controller1.dir, and the body it hits is named in name, which each bird compares
/// with its own.
/// </summary>
public class Hit_Body : MonoBehaviour {

	public static new string name;

	void Start () {
		// Statics outlive a scene load, so a retried level would otherwise kill the last bird shot.
		name = null;
	}

	void Update () {
		if(GUI_Controller1.gamgui==false && Input.GetMouseButtonDown(0))
		{
			GUI_Controller1.dir = true;
			RaycastHit hit;
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
			{
				name = hit.transform.name;
			}
		}
	}
}
