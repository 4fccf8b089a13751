/*
 * A living seagull idles while GUI_Controller1.gamgui is false until its name equals
 * Hit_Body.name, then plays groundedDeath, adds one to GUI_Controller1.killed and spawns blood
 * once.
 */
using UnityEngine;

public class idleSeagull_controller : MonoBehaviour {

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
		if(GUI_Controller1.gamgui==false)
		{
			if(death==true && animstate==true)
			{
				animation.Play("groundedDeath");
				GUI_Controller1.killed++;
				Instantiate(blood,player.transform.position,Quaternion.identity);
				animstate=false;
			}
			if(death==false)
			{
				if(transformname == Hit_Body.name)
				{
					death=true;
				}else if(transformname =="SEAGULL_3.1"){
				animation.Play("idle1");
				}else{
				animation.Play("idle3");
				}
			}
		}else if(!death){
			myTransform.animation.Play("idle1");
		}			
	}
}
