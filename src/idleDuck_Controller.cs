/*
 * Animates a floating duck: while GUI_Controller1.gamgui is false, it alternates the idleWater3
 * and idle3 clips two seconds apart. Once its name equals Hit_Body.name, it plays groundedDeath a
 * single time, spawns blood at the player Transform and counts one kill. While gamgui is true, a
 * living duck plays idle1.
 */
using UnityEngine;
using System.Collections;

public class idleDuck_Controller : MonoBehaviour {

	/// <summary>
	/// Holds 1 or 2; each coroutine flips it after two seconds.
	/// </summary>
	private int divePhase=1;
	public string transformname=string.Empty;
	private bool animstate=true;
	private bool death;
	public Transform myTransform;
	public Transform player;
	public bool dive=false;
	public GameObject blood;

	void Start () 
	{
		divePhase=1;
		animstate=true;
		death=false;
	    transformname = transform.name;
	    dive=false;
	}
	void Update () 
	{
		if(GUI_Controller1.gamgui==false)
		{
		
			if(death==true && animstate==true)
			{

				animation.Play("groundedDeath");
				Instantiate(blood,player.transform.position,Quaternion.identity);
				GUI_Controller1.killed++;
				animstate=false;
			}
			if(death==false)
			{
				if(transformname == Hit_Body.name)
				{
					death=true;
				}else if(dive==false){
					if(divePhase==1)
					{
						StartCoroutine(waitfordive1());
					}
					if(divePhase==2)
					{
						StartCoroutine(waitfordive2());
					}
				}
			}
		}else if(!death){
			// While GUI_Controller1.gamgui is true, it only idles if alive.
			myTransform.animation.Play("idle1");
		}
		
		
			
	}
	
	
	IEnumerator waitfordive1 () 
	{

		animation.Play("idleWater3");
	    yield return new WaitForSeconds (2F);
		divePhase=2;

	}
	
	IEnumerator waitfordive2 () 
	{

		animation.Play("idle3");
	    yield return new WaitForSeconds (2F);
		divePhase=1;

	}
	
}
