/*
 * Moves a bird around a four-point swimming loop, target1 to target2 to target3 to target4 and
 * back, until catchingpray.eaglebird becomes true, after which it heads for fdestination at speed
 * 20 playing idle1. The float number holds the current leg. It does not check
 * GUI_Controller1.gamgui, so it keeps moving while that flag is set. A name match with
 * Hit_Body.name marks it dead, and the next frame plays groundedDeath, spawns blood at the player,
 * counts the kill, disables the BoxCollider and adds a Rigidbody.
 */
using UnityEngine;
using System.Collections;

public class birdasprey : MonoBehaviour {

	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform fdestination;
	public Transform myTransform;

	public Transform player;		// Player GameObject
	public string transformname = string.Empty;
	public float number = 1;
	public float moveSpeed = 3;	
	public float rotationSpeed = 3;
	public Vector3 scale;
	public float distance;
	
	public GameObject blood; 
	
	bool death;
	bool animstate = true;
	

	// Use this for initialization
	void  Start () {
	number =1;
		animstate = true;
	
			death = false;
			transformname= transform.name;
	}
	
	// Update is called once per frame
	void  Update () {
			// Placed before the hit check, so the effects come one frame after death is set;
			// animstate then stays false and they never repeat.
			if(death && animstate)
		{
				
				
				animation.Play("groundedDeath");
			Instantiate(blood ,player.transform.position, Quaternion.identity);
			GUI_Controller1.killed ++;
			GetComponent<BoxCollider>().enabled =false;
			gameObject.AddComponent("Rigidbody");
			animstate = false;
		}
	
		if(!death)
		{

			if(transformname == Hit_Body.name)
		{
			

			death = true;
			
		}
			else  if(!catchingpray.eaglebird)
			{
				 // Legs are tested in the order 3, 4, 2, 1, so some switches carry on in the same
				 // frame: reaching target3 sets 4 and the target4 leg runs at once, and reaching
				 // target4 sets 1 and the target1 leg runs too, while 1 to 2 and 2 to 3 take
				 // effect next frame.
				 if(number ==3)
			{
		
			//calcualtes the distance between Bird and Target 3 place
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
		
		// Uses an arrival radius of 2, as targets 1 and 2 do; only target3 uses 3.
		if(number ==4)
		{
		
			//calcualtes the distance between Bird and Target 4 place
			distance =(target4.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=2)
			{
				
			myTransform.animation.Play("swim");		
			Vector3 targetDirection = target4.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =1;
				}
		
		}
		if(number == 2)
		{
			//calcualtes the distance between Bird and Target 2 place
			
			distance =(target2.position- transform.position).magnitude;
			if(distance>=2)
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
		
		//for target 1
	
		if(number ==1)
		{

			//calcualtes the distance between Bird and Target 1 place
			distance =(target1.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=2)
			{
				
			myTransform.animation.Play("swim");		
			Vector3 targetDirection = target1.position- transform.position;      
			// The turn takes rotationSpeed × deltaTime of the remaining angle, e.g. 3 × 0.02 s =
			// 0.06, and the bird steps along its own forward axis, so it swims in curves between
			// points.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
			number =2;
				}
		
		}
			}
		else if (catchingpray.eaglebird)
		{
		 //calcualtes the distance between Bird and the final destination
			distance =(fdestination.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=3)
			{
				// moveSpeed is overwritten and stays 20 from then on; once within 3 units of
				// fdestination the bird stops moving and only plays idle1.
				moveSpeed =20;
			myTransform.animation.Play("idle1");		
			Vector3 targetDirection = fdestination.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				myTransform.animation.Play("idle1");
				}
		}
		
		
	
		}
	}
	
	IEnumerator reach()
	{
		yield return new WaitForSeconds(2);
				
		myTransform.animation.Play("idle");
	}
	
}
