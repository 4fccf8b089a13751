/*
 * Controls a bird that, once GUI_Controller1.dir is true, flies to starttarget at a speed chosen
 * by its name, plays catchPrey there and sets GUI_Controller1.gameover three seconds later. Until
 * then it idles on a branch clip picked by name. A match between this object's name and
 * Hit_Body.name kills it: the next unpaused frame plays deathFloor, spawns blood at the player,
 * disables its BoxCollider, adds a Rigidbody and clears the static fire flag.
 */
using UnityEngine;
using System.Collections;

public class attackScript: MonoBehaviour {
		
	public Transform starttarget;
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
	
	/// <summary>
	/// Static and shared by every attackScript; each Start sets it true and any instance's death
	/// sets it false.
	/// </summary>
	public static bool fire = true;
	
	
	void  Start () {
	number =1;
		animstate = true;
	
			death = false;
			transformname= transform.name;
		fire = true;
		
	}

		void Update()
	{
		
		if(!GUI_Controller1.gamgui){
			if(death && animstate)
		{
				
				animation.Play("deathFloor");
			Instantiate(blood ,player.transform.position, Quaternion.identity);
			GetComponent<BoxCollider>().enabled =false;
			gameObject.AddComponent("Rigidbody");
			fire = false;
			animstate = false;
		}
				if(!death)
		{

		if(transformname == Hit_Body.name)
		{
			

			death = true;
			
		}
		
		//------------------------- Eagle Detection --------------------------------------------------------------

		else if(GUI_Controller1.dir==true){
		if(number ==1)
		{

			//calcualtes the distance between Eagle and hiding place
			distance =(starttarget.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=3)
			{
				// moveSpeed is overwritten on each frame of this leg, so the inspector value has
				// no effect here: 25 for the object named EAGLE2.9, 50 for any other.
				if(transform.name == "EAGLE2.9")
				{
					moveSpeed = 25;
					myTransform.animation.Play("flyPrey");		
				Vector3 targetDirection = starttarget.position- transform.position;      
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            		transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				}
				else
				{
					moveSpeed = 50;
					myTransform.animation.Play("flyPrey");		
				Vector3 targetDirection = starttarget.position- transform.position;      
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            		transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				}
				
			}
			else{
				myTransform.animation.Play("catchPrey");
				// Runs on each frame within 3 units, so several gameover coroutines can be
				// pending; the first sets the flag 3 seconds after arrival.
				StartCoroutine(gameover());
				}
		
		}
		
		
		
		
	
	}
	else
	{
		if(myTransform.name == "EAGLE1.10")
			myTransform.animation.Play("idleBranch1");
		else
			myTransform.animation.Play("idleBranch3");
	}
	}}		
	
		else if(!death)
		{
			myTransform.animation.Play("idleBranch1");
	}
	}
	
	IEnumerator gameover()
	{
		yield return new WaitForSeconds(3);
		GUI_Controller1.gameover = true;
	}

}
