/*
 * Moves a duck along a water loop and, when GUI_Controller1.dir is on, along an air route that
 * ends with it idling at the last point. Update walks a per-frame state machine: number chooses
 * the current leg in either mode, death marks a kill and animstate makes the kill effects run
 * once. A kill adds to the shared GUI_Controller1.killed counter, spawns blood at the player and
 * adds a Rigidbody.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// This duck flies along starttarget, starttarget2 and starttarget3 while GUI_Controller1.dir is
/// true, and otherwise swims in a loop. Both modes share the number counter, so the flight sets it
/// back to 1 as it starts.
/// </summary>
public class swimandfly : MonoBehaviour
{
    /// <summary>
    /// Flight route, followed in order; the last leg ends with the duck idling near starttarget3.
    /// </summary>
    public Transform starttarget;
    public Transform starttarget2;
    public Transform starttarget3;

	/// <summary>
	/// Swim waypoints, each counted as reached within 3 units.
	/// </summary>
	public Transform target1;
	public Transform target2;
	public Transform target3;
    public Transform target4;
	public string transformname = string.Empty;
	public float number = 1;
	public Transform myTransform;
	public Transform player;
	public float moveSpeed = 3.0f;
	public float rotationSpeed = 3.0f;
	public Vector3 scale;
	public float distance;
    /// <summary>
    /// Seconds the wait coroutine idles before it points number back at 3; 2 by default.
    /// </summary>
    public float waitfire=2;
    public GameObject blood;
    bool animstate = true;
	bool death;
	/// <summary>
	/// Set once flight begins and never cleared here, so only the first switch to flight resets
	/// number; a later one resumes at whatever leg number holds.
	/// </summary>
	bool flying;
	// Use this for initialization
    void Start()
	{
		number = 1;
        animstate = true;
		death = false;
		transformname = transform.name;

	}

	// Update is called once per frame
	void Update()
	{
        // Runs on the frame after the hit sets death, and clearing animstate keeps it to a single
        // run.
        if (death && animstate == true)
        {
            animation.Play("groundedDeath");
            Instantiate(blood, player.transform.position, Quaternion.identity);
            GUI_Controller1.killed += 1;
            gameObject.AddComponent("Rigidbody");
            animstate = false;
        }
 
        if (!death)
        {

            // Checked before either mode, so a hit stops all movement at once.
            if (transformname == Hit_Body.name)
            {
                death = true;
            }

            else if (GUI_Controller1.dir == true)
            {
                if (!flying)
                {
                    number = 1;
                    flying = true;
                }
                // Legs are checked in order 1, 2, 3, so reaching starttarget sets 2 and the same
                // frame already steers toward starttarget2, and likewise for the step to 3.
                if (number == 1)
                {
                    distance = (starttarget.position - transform.position).magnitude;
                    if (distance >= 3.0f)
                    {
                        //Play fly animation

                        myTransform.GetComponent<Animation>().Play("fly");
                        Vector3 direction = starttarget.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                        transform.position += transform.forward * moveSpeed * Time.deltaTime;
                    }
                    else
                    {
                        number = 2;
                    }
                }
                if (number == 2)
                {
                    distance = (starttarget2.position - transform.position).magnitude;
                    if (distance >= 3.0f)
                    {
                        //Play fly animation
                        myTransform.GetComponent<Animation>().Play("fly");
                        Vector3 direction = starttarget2.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                        transform.position += transform.forward * moveSpeed * Time.deltaTime;
                    }
                    else
                    {
                        number = 3;
                    }
                }
                if (number == 3)
                {
                    distance = (starttarget3.position - transform.position).magnitude;
                    // The last leg has three bands: beyond 20 units the duck flaps, from 3 to 20
                    // it glides, and inside 3 it idles; at 25 units it plays fly, at 10 glide.
                    if (distance >= 20.0f)
                    {
                        myTransform.GetComponent<Animation>().Play("fly");
                        Vector3 direction = starttarget3.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                        transform.position += transform.forward * moveSpeed * Time.deltaTime;
                    }
                    else if (distance < 20.0f && distance >= 3.0f)
                    {
                        myTransform.GetComponent<Animation>().Play("glide");
                        Vector3 direction = starttarget3.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                        transform.position += transform.forward * moveSpeed * Time.deltaTime;
                    }
                    else if (distance < 3.0f)
                    {
                        // wait1 only waits 0.1 seconds and changes nothing, and number stays 3, so
                        // this branch repeats every frame while the duck is inside 3 units,
                        // playing idle1 and starting a fresh coroutine each time.
                        StartCoroutine(wait1());
                        animation.Play("idle1");

                    }

                }



            }
            //swiming 
            else
            {
                // Swim mode loops target1, target2, target3 and target4, then back to target1.
                if (number == 1)
                {

                    // Swim legs run in order within one frame, so arriving at a point turns the
                    // duck to the next in the same frame; reaching target4 sets 1, but target1's
                    // block has already run, so that leg starts next frame.
                    distance = (target1.position - transform.position).magnitude;
                    if (distance >= 3.0f)
                    {

                        //Play swim animation
                        myTransform.GetComponent<Animation>().Play("swim");
                        Vector3 direction = target1.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                        // Each frame turns by rotationSpeed * deltaTime toward the point and steps
                        // along forward; with moveSpeed 3 and 0.02 s per frame that is 0.06 units.
                        transform.position += transform.forward * moveSpeed * Time.deltaTime;
                    }
                    else
                    {
                        number = 2;
                    }
                }

                if (number == 2)
                {
                    distance = (target2.position - transform.position).magnitude;
                    if (distance >= 3.0f)
                    {
                        //Play swim animation
                        myTransform.GetComponent<Animation>().Play("swim");
                        Vector3 direction = target2.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                        transform.position += transform.forward * moveSpeed * Time.deltaTime;
                    }
                    else
                    {
                        number = 3;
                    }
                }

                // Also the entry point when flight stops with number at 3: swimming then resumes
                // toward target3 rather than target1.
                if (number == 3)
                {
                    distance = (target3.position - transform.position).magnitude;
                    if (distance >= 3.0f)
                    {
                        //Play swim animation
                        myTransform.GetComponent<Animation>().Play("swim");
                        Vector3 direction = target3.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                        transform.position += transform.forward * moveSpeed * Time.deltaTime;
                    }
                    else
                    {
                        number = 4;
                    }
                }
               
                if (number == 4)
                {
                    distance = (target4.position - transform.position).magnitude;
                    if (distance >= 3.0f)
                    {
                        //Play swim animation
                        myTransform.GetComponent<Animation>().Play("swim");
                        Vector3 direction = target4.position - transform.position;
                        transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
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

    IEnumerator wait1()
    {
        yield return new WaitForSeconds(0.1f);
    }
    /// <summary>
    /// Plays idle1, waits waitfire seconds, then sets number to 3, which in flight mode aims the
    /// duck at starttarget3 again.
    /// </summary>
    IEnumerator wait()
    {
       


		animation.Play("idle1");
		yield return new WaitForSeconds(waitfire);
		number = 3;
        
    }

}
