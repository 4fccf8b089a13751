/*
 * Moves a Unity bird once GUI_Controller1.dir is true: it flies to starttarget, then to
 * starttarget2, idles there for waitfire seconds, then flies on to starttarget3 and glides over
 * the last 20 units. The float number holds the current leg and changes only in Update and the
 * wait coroutine. A match between this object's name and Hit_Body.name marks the bird dead, and a
 * later unpaused frame plays the death clip, spawns blood at the player, counts the kill and adds
 * a Rigidbody.
 */
using UnityEngine;
using System.Collections;

public class Seagull_flying: MonoBehaviour {
		
	public Transform starttarget;
	public Transform starttarget2;
	public Transform starttarget3;
	public Transform myTransform;	
	public Transform player;		// Player GameObject
	public string transformname = string.Empty;
	public float number = 1;
	public float moveSpeed = 3;	
	public float rotationSpeed = 3;
	/// <summary>
	/// Static, so every Seagull_flying shares it; each instance's Start clears it and any bird's
	/// death sets it.
	/// </summary>
	public static bool waited = false;
	public Vector3 scale;
	public float distance;
	public float waitfire = 2;
	/// <summary>
	/// Guards the death effects so they run once, because they clear it in the same step.
	/// </summary>
	bool animstate = true;
	bool death;
	public GameObject blood; 
	
	
	void  Start () {
	number =1;
		animstate = true;
	
			death = false;
			transformname= transform.name;
			waited = false;
		
	}

		void Update()
	{
		if(!GUI_Controller1.gamgui){
			// death is set further down in Update, so these effects run on the next frame in which
			// gamgui is false; while gamgui stays true they wait.
			if(death && animstate)
		{
				
				
				animation.Play("groundedDeath");
				Instantiate(blood ,player.transform.position, Quaternion.identity);
			GUI_Controller1.killed ++;
			gameObject.AddComponent("Rigidbody");
			animstate = false;	
			waited = true;
		}
				if(!death)
		{

		if(transformname == Hit_Body.name)
		{
			

			death = true;
			
		}
		
		//------------------------- Seagull Detection --------------------------------------------------------------

		else if(GUI_Controller1.dir==true){
		// Legs are tested in the order 1, 2, 3, so arriving at starttarget switches to leg 2 and
		// runs it in the same frame.
		if(number ==1)
		{

			//calcualtes the distance between seagull and hiding place
			distance =(starttarget.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=3)
			{
				
			myTransform.animation.Play("fly");		
			Vector3 targetDirection = starttarget.position- transform.position;      
			// The Slerp fraction is rotationSpeed × deltaTime, e.g. 3 × 0.02 s = 0.06 of the
			// remaining turn, and the step of 0.06 units goes along the current forward axis, so
			// the path curves toward the target.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =2;
				}
		
		}
		
		
		if(number == 2)
		{
			//calcualtes the distance between seagull and HideingPlace 2
			
			distance =(starttarget2.position- transform.position).magnitude;
			if(distance>=3)
			{
			myTransform.animation.Play("fly");			
			Vector3 targetDirection = starttarget2.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			
			}
			else
			{
				 // Runs on every frame spent within 3 units, each one starting another wait;
				 // number becomes 3 waitfire seconds after the first of them starts.
				 StartCoroutine(wait());
		}
		
		}
		
		//for player finding	
		if(number ==3)
		{
			//seagull distance with player				
			distance =(starttarget3.position- transform.position).magnitude;
			//check conditions
	
			if(distance >=20)
			{
			myTransform.animation.Play("fly");		
			Vector3 targetDirection = starttarget3.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			}
			else if(distance<20 && distance >=3)
			{
			myTransform.animation.Play("glide");		
			Vector3 targetDirection = starttarget3.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			
			}
			else if(distance < 3)
			{
				// Within 3 units of starttarget3 this runs every frame, so the bird stays put
				// playing idle1; wait1 only waits 0.1 seconds and changes no state.
				StartCoroutine(wait1());
				animation.Play("idle1");
			}
		}
		
		
	
	}
				}}		
	
		else if(!death)
		{
			// While GUI_Controller1.gamgui is true a living bird only idles and no death or movement
			// is processed.
			myTransform.animation.Play("idle1");
	}
	}
	IEnumerator wait1()
	{
		yield return new WaitForSeconds(0.1f);
	}
	
	IEnumerator wait()
	{
		animation.Play("idle1");
		yield return new WaitForSeconds(waitfire);
		
			number = 3;
	
		
	}

}
