/*
 * Drives a duck that swims a four-point loop, target1 to target4, until GUI_Controller1.dir
 * becomes true, then flies at speed 20 to starttarget, starttarget2 and finally starttarget3,
 * gliding for the last 20 units and idling once within 3. Both routes share the float number as
 * their leg counter, and the flying flag marks that the flight has begun. A name match with
 * Hit_Body.name marks the duck dead; the next unpaused frame plays groundedDeath, spawns blood at
 * the player, counts the kill and adds a Rigidbody.
 */
using UnityEngine;
using System.Collections;

public class duck_flyaway: MonoBehaviour {
		
	public Transform starttarget;
	public Transform starttarget2;
	public Transform starttarget3;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform myTransform;
	public Transform player;		// Player GameObject
	public string transformname = string.Empty;
	public float number = 1;
	public float moveSpeed = 3;	
	public float rotationSpeed = 3;
	public Vector3 scale;
	public float distance;
	
		bool death;
	public GameObject blood; 
	bool animstate = true;
	/// <summary>
	/// Starts false and is set true on the first flight frame; nothing in this class clears it.
	/// </summary>
	bool flying;
	
	
	void  Start () {
	number =1;
		animstate = true;
			death = false;
			transformname= transform.name;
		
	}

		void Update()
	{
		if(!GUI_Controller1.gamgui){
			// Placed before the hit check, so the death effects follow one frame after death is
			// set, and clearing animstate keeps them from repeating.
			if(death && animstate)
		{
				
				
				animation.Play("groundedDeath");
				Instantiate(blood ,player.transform.position, Quaternion.identity);
			GUI_Controller1.killed ++;
			gameObject.AddComponent("Rigidbody");
			animstate = false;	
		}
				if(!death)
		{

		if(transformname == Hit_Body.name)
		{
			

			death = true;
			
		}
		
		//------------------------- Duck Flying Away Detection --------------------------------------------------------------

		else if(GUI_Controller1.dir==true){
			Debug.Log("Dick");
		// The swim loop shares number, so the flight starts at its first leg.
		if(!flying)
		{
			number = 1;
			flying = true;
		}
		// Flight legs are tested in the order 1, 2, 3 with a radius of 3, so each arrival starts
		// the next leg in the same frame.
		if(number ==1)
		{

			//calcualtes the distance between Duck and hiding place
			distance =(starttarget.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=3)
			{
				// Set on flight frames, so the inspector moveSpeed applies to swimming only before
				// the flight; afterward the stored 20 stays in the field.
				moveSpeed = 20;
			myTransform.animation.Play("fly");		
			Vector3 targetDirection = starttarget.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =2;
				}
		
		}
		
		
	
		
		if(number == 2)
		{
			//calcualtes the distance between Duck and HideingPlace 2
			
			distance =(starttarget2.position- transform.position).magnitude;
			if(distance>=3)
			{
				moveSpeed = 20;
			myTransform.animation.Play("fly");			
			Vector3 targetDirection = starttarget2.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			
			}
			else
			{
			number = 3;
		}
		
		}
		
		//for player finding	
		if(number ==3)
		{
			//Duck distance with player				
			distance =(starttarget3.position- transform.position).magnitude;
			//check conditions
			if(distance >=20)
			{
			moveSpeed = 20;
				myTransform.animation.Play("fly");		
			Vector3 targetDirection = starttarget3.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			}
			else if(distance<20 && distance >=3)
			{
			// The glide band covers distances from 3 up to 20 and keeps the moveSpeed set by the
			// earlier legs, e.g. at distance 10 the duck glides at 20 units per second.
			myTransform.animation.Play("glide");		
			Vector3 targetDirection = starttarget3.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			
			}
			else if(distance < 3)
			{
				// Within 3 units of starttarget3 this runs every frame, so the duck stays put
				// playing idle1; wait1 only waits 0.1 seconds and changes no state.
				StartCoroutine(wait1());
				animation.Play("idle1");
			}
		}
		}
		
		
		//ducks moving if not activated
		else{
		// Swim legs are tested in the order 1 to 4 with a radius of 3, so reaching a target
		// switches to the next leg and runs it in the same frame; only the change from 4 back to 1
		// waits a frame.
		if(number ==1)
		{

			//calcualtes the distance between Duck and Target 1 place
			distance =(target1.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=3)
			{
			myTransform.animation.Play("swim");		
			Vector3 targetDirection = target1.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =2;
				}
		
		}
		
		
	
		
		if(number == 2)
		{
			//calcualtes the distance between Duck and Target 2 place
			
			distance =(target2.position- transform.position).magnitude;
			if(distance>=3)
			{
			myTransform.animation.Play("swim");			
			Vector3 targetDirection = target2.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			}
			else
			{
			number = 3;
		}
		
		}
		
		
		if(number ==3)
		{

			//calcualtes the distance between Duck and Target 3 place
			distance =(target3.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=3)
			{
			myTransform.animation.Play("swim");		
			Vector3 targetDirection = target3.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =4;
				}
		
		}
		
		if(number == 4)
		{
			//calcualtes the distance between Duck and Target 4 place
			
			distance =(target4.position- transform.position).magnitude;
			if(distance>=3)
			{
			myTransform.animation.Play("swim");			
			Vector3 targetDirection = target4.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			}
			else
			{
			number = 1;
		}
		
		}
		}
	}
			}		
	
		else if(!death)
		{
			
			// While GUI_Controller1.gamgui is true a living duck only idles, and no death or movement
			// is processed.
			myTransform.animation.Play("idle1");
	}
	}
	
	IEnumerator wait1()
	{
		yield return new WaitForSeconds(0.1f);
	}
	
	}
