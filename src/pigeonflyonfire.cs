/*
 * Moves a pigeon round a loop of four waypoints while GUI_Controller1.dir is true. Otherwise it
 * plays a resting clip chosen from its object name. Each frame it compares the bird's name with
 * Hit_Body.name, and a match marks the bird dead. On the next frame it plays the death clip,
 * spawns blood at the player, adds one to GUI_Controller1.killed and adds a Rigidbody, and it does
 * this only once. It does not check GUI_Controller1.gamgui, so it also runs while panels are up.
 */
using UnityEngine;

public class pigeonflyonfire : MonoBehaviour {

	public string transformname = string.Empty;
	public Transform starttarget;
	public Transform starttarget2;
	public Transform starttarget3;
	public Transform starttarget4;
	/// <summary>
	/// Index of the waypoint the bird is steering toward. Only the whole numbers 1 to 4 are ever
	/// assigned, so the exact float comparisons below match.
	/// </summary>
	public float number = 1;
	public float moveSpeed = 3;
    public float rotationSpeed = 3;
	public float waitfire = 2;
	public Transform myTransform;
	 /// <summary>
	 /// One-shot guard, so the kill is counted and the blood is spawned only once.
	 /// </summary>
	 private bool animstate = true;
	public Transform player;
	public Vector3 scale;
	public float distance;
	private bool death;
	public GameObject blood;
	// Use this for initialization
	void Start () {
	
		number = 1;
		animstate = true;
		death = false;
		transformname = transform.name;
	}
	
	// Update is called once per frame
	void Update () {
	
		// death is set further down, so these effects run on the frame after the name match.
		// Clearing animstate keeps them from repeating on later frames.
		if(death && animstate == true)
		{
			animation.Play("groundedDeath");
			Instantiate(blood, player.transform.position, Quaternion.identity);
			GUI_Controller1.killed++;
			gameObject.AddComponent("Rigidbody");
			animstate = false;
		}
		if(!death)
		{
		 //starting to fly and hit the target
		if(transformname == Hit_Body.name)
		{
		death = true;
		}

		else if(GUI_Controller1.dir)
		{
		  // The legs are separate ifs in order 1 to 4. On arrival, the next leg steers in the same
		  // frame, except after 4, where leg 1 waits for the next frame.
		  if(number == 1)
		  {
		     distance = (starttarget.position - transform.position).magnitude;	       
		     if(distance >= 3.0f)
		    {
		      myTransform.animation.Play("fly");
		      Vector3 target = starttarget.position - transform.position;
              // Turns by a fraction rotationSpeed*deltaTime of the remaining angle and then moves
              // along the current facing, so the bird arcs toward the target. Example:
              // rotationSpeed 3 at 60 fps turns 5% of the gap per frame, and moveSpeed 3 covers
              // 0.05 units per frame.
              transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target), rotationSpeed * Time.deltaTime);
              transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
		    else
		    {
		     number = 2;
		    }
		  }
		 if(number == 2)
		  {
		    distance = (starttarget2.position - transform.position).magnitude;	       
		    if(distance >= 3.0f)
		    {
		      myTransform.animation.Play("fly");
		      Vector3 target = starttarget2.position - transform.position;
              transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target), rotationSpeed * Time.deltaTime);
              transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
		    else
		    {
		     number = 3;
		    }
		  }

		  if(number == 3)
		  {
		    distance = (starttarget3.position - transform.position).magnitude;	       
		    // Legs 3 and 4 count as reached within 20 units, against 3 units for legs 1 and 2.
		    if(distance >= 20.0f)
		    {
		      myTransform.animation.Play("fly");
		      Vector3 target = starttarget3.position - transform.position;
              transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target), rotationSpeed * Time.deltaTime);
              transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
		    else
		    {
		     number = 4;
		    }
		  }
		  if(number == 4)
		  {
		    distance = (starttarget4.position - transform.position).magnitude;	       
		    if(distance >= 20.0f)
		    {
		      myTransform.animation.Play("fly");
		      Vector3 target = starttarget4.position - transform.position;
              transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target), rotationSpeed * Time.deltaTime);
              transform.position += transform.forward * moveSpeed * Time.deltaTime;
            }
		    else
		    {
		     number = 1;
		    }
		  }
		}
		else
		{
		  
	     //for every pigeon 
		  if(transformname == "PIGEON_1.7")
		  {
		  animation.Play("idle1");
		  }
		  else
		  {	
		  if(transformname == "PIGEON_2.7")
		  {
		  animation.Play("idle2");
		  }
		  else
		  {
		  if(transformname == "PIGEON_3.7")
		  {
		  animation.Play("idle3");
		  }
		  else
		  {	
		  if(transformname == "PIGEON_4.7")
		  {
		  animation.Play("hop");
		  }
		  else
		  {	
		  if(transformname == "PIGEON_5.7")
		  {
		  animation.Play("goToFly");
		  }
		  else
		  {
		  animation.Play("idle1");
		  
		  }
		  }
		  }
		  }
  		  } 
	   
		}
		}
	
	}
}
