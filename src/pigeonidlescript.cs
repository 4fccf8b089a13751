/*
 * Keeps a stationary pigeon playing a resting clip while GUI_Controller1.gamgui is false. A name
 * match with Hit_Body.name marks the bird dead. Next frame it plays the death clip, spawns blood
 * at the player and counts the kill. It then clears a static flag: idle1 for PIGEON_1.6, idle2 for
 * any other bird. Start resets both flags because statics outlive a scene load.
 */
using UnityEngine;

public class pigeonidlescript : MonoBehaviour {

	
	private bool death;
	public Transform myTransform;
	public Transform player;
	public GameObject blood;
	private bool animstate = true;
	public string transformname = string.Empty;
	public static bool idle1=true;
	public static bool idle2=true;
	// Use this for initialization
	void Start () {
		animstate = true;
		death = false;
		transformname = transform.name;
		idle1=true;
		idle2=true;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (GUI_Controller1.gamgui == false) {



						if (death && (animstate == true)) {
								if (transform.name == "PIGEON_1.6") {
										animation.Play("groundedDeath");
										Instantiate(blood, player.transform.position, Quaternion.identity);
										GUI_Controller1.killed++;
										animstate = false;
								idle1=false;
								Debug.Log (" idle1 "+idle1);
								} else {
					animation.Play("groundedDeath");
										Instantiate(blood, player.transform.position, Quaternion.identity);
										GUI_Controller1.killed++;
										animstate = false;
								idle2=false;
								Debug.Log (" idle2 "+idle2);
								}
						}
						if (!death) {
								if (transformname == Hit_Body.name) {
										death = true;
								} else if (transformname == "PIGEON_6.6") {
					animation.Play("idle1");
				} else {
					animation.Play("idle3");
				}
						}
				} else if (!death) {
			myTransform.animation.Play ("idle1");
		}

	}
}
