/*
 * Plays idle3 for one eagle until its name equals Hit_Body.name, then plays deathFloor and spawns
 * blood once; it does not check gamgui or change any kill count.
 */
using UnityEngine;

public class idleEagleScript : MonoBehaviour {

	public string transformname=string.Empty;
	private bool animstate=true;
	private bool death;
	public Transform myTransform;
	public Transform player;
	public GameObject blood;

	void Start () {
	animstate=true;
	death=false;
	transformname = transform.name;
	}
	void Update () 
	{
		if(death==true && animstate==true)
		{
			animation.Play("deathFloor");
			Instantiate(blood,player.transform.position,Quaternion.identity);
			animstate=false;
		}
		if(death==false)
		{
			if(transformname == Hit_Body.name)
			{
				death=true;
			}else{
			animation.Play("idle3");
			}
		}			
	}
}
