/*
 * Runs a bird that picks one of two prey at random, flies to it, catches it and carries it to
 * starttarget2, setting GUI_Controller1.gameover two seconds after the catch unless it was shot
 * meanwhile. Start switches the unchosen prey from preyscript to duckswimming and resets the
 * static flags eaglebird, which birdasprey reads, and eagledied. A name match with Hit_Body.name
 * kills the bird on the next unpaused frame: deathFloor plays, blood appears at the player, its
 * BoxCollider is disabled, a Rigidbody is added and eagledied is set.
 */
using UnityEngine;
using System.Collections;

public class catchingpray: MonoBehaviour {
		
	public Transform[] starttarget;
	public Transform starttarget2;
	public Transform starttarget3;
	public Transform myTransform;
	public Transform player;		// Player GameObject
	public string transformname = string.Empty;
	public float number = 1;
	public float moveSpeed = 3;	
	public float rotationSpeed = 3;
	public float waitfire = 2;
	public Vector3 scale;
	public float distance;
	bool animstate = true;
	bool death;
	public GameObject blood; 
	public bool birdcatch = false;
	public static bool eagledied = false;
	public static bool eaglebird = false;
	int rand;
	void  Start () {
	
	// Random.Range with int bounds excludes the upper one, so rand is 0 or 1 and indexes
	// starttarget; the prey at the other index is switched over, e.g. rand 0 changes
	// starttarget[1].
	rand = Random.Range(0,2);
	if(rand == 0)
	{
		(starttarget[1].GetComponent(typeof(preyscript)) as preyscript).enabled =false;
		(starttarget[1].GetComponent(typeof(duckswimming)) as duckswimming).enabled =true;
	}
	else
	{
		(starttarget[0].GetComponent(typeof(preyscript)) as preyscript).enabled =false;
		(starttarget[0].GetComponent(typeof(duckswimming)) as duckswimming).enabled =true;
	}
	number = 1;
		animstate = true;
			death = false;
			transformname= transform.name;
			birdcatch = false;
			eaglebird = false;
			eagledied = false;
			// Creates the TagetEagle key with 0 only when it is absent, so a stored value survives
			// later runs.
			if(!PlayerPrefs.HasKey("TagetEagle"))
			{
				PlayerPrefs.SetInt("TagetEagle",0);
			}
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
			animstate = false;
			eagledied = true;
			
		}
				if(!death)
		{

		if(transformname == Hit_Body.name)
		{

			death = true;
			
		}
		else
		{
		//------------------------- Prey Detection --------------------------------------------------------------------------
		
		//Prey1
			
		if(number ==1)
		{
			Debug.Log("Number :"+ rand);
			//calcualtes the distance between eagle and Hiding place
			distance =(starttarget[rand].position- transform.position).magnitude;
			
			//check conditions
			if(distance>= 1.5)
			{
				myTransform.animation.Play("flyNormal");		
			Vector3 targetDirection = starttarget[rand].position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else if(!birdcatch)
			{
				// birdcatch and the switch to number 2 make this branch run once, so only one wait
				// coroutine starts; the number 2 leg below then runs in the same frame.
				myTransform.animation.Play("catchPrey");
				birdcatch = true;
				number = 2;
			StartCoroutine(wait());
			}
		}
		
		// Set at the catch: the eagle carries the prey to starttarget2 while the game-over timer runs.
		if(number == 2)
		{
			//calcualtes the distance between Eagle and HideingPlace 2
			
			distance =(starttarget2.position- transform.position).magnitude;
			if(distance>=1.5)
			{
				// Set on each frame of the carry leg while the bird is 1.5 units or more from
				// starttarget2; birdasprey reads it to send its bird to fdestination.
				eaglebird = true;
			myTransform.animation.Play("flyPrey");			
			Vector3 targetDirection = starttarget2.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			
			}
			else
			{
			myTransform.animation.Play("catchPrey");
		}
		
		}
		
		
	}
	
	}}		
	
		else if(!death)
		{
			myTransform.animation.Play("idleBranch1");
	}
	}
	
		IEnumerator wait()
	{
		// The 2 second delay lets catchPrey play before the game-over flag is raised, unless the
		// eagle has been shot meanwhile.
		yield return new WaitForSeconds(2);
		if(!death)
			GUI_Controller1.gameover = true;
	}
}
