/*
 * Drives an eagle that flies to one of three prey targets, catches it and carries it toward
 * starttarget2. The game ends two seconds after the catch unless the eagle is shot first. Start
 * picks the target at random and, for the first two choices, switches the other duck from
 * duckaspreys to duckswimming. The static flag eaglebird is set while the eagle carries the prey,
 * and eagledied once the eagle's death has run; the duck scripts read both flags. number is the
 * phase: 1 for the approach and 2 for the carry.
 */
using UnityEngine;
using System.Collections;

public class eagleattack : MonoBehaviour
{
	public Transform[] starttarget;
	public Transform starttarget2;
	public string transformname = string.Empty;
	public Transform myTransform;
	public float moveSpeed = 3, rotationSpeed = 3;
	public Vector3 scale;
	public Transform player;
	public float distance;
	public float number = 1;
	private bool animstate = true;
	public GameObject blood;
	private bool death;
	public bool birdcatch;
	/// <summary>
	/// These flags are static, so every duck script reads them directly. Start resets them, as
	/// they would otherwise carry over into a reloaded scene.
	/// </summary>
	public static bool eaglebird = false, eagledied;
	private int rand;

    void Start()
    {
		// Random.Range with int arguments excludes the upper bound, so rand is 0, 1 or 2. It
		// indexes starttarget directly, so starttarget needs at least three entries.
		rand = Random.Range (0, 3);
		if (rand == 0) {
			starttarget [1].GetComponent<duckaspreys> ().enabled = false;
			starttarget [1].GetComponent<duckswimming> ().enabled = true;
		}
		else if (rand == 1) {
		
			starttarget [0].GetComponent<duckaspreys> ().enabled = false;
			starttarget [0].GetComponent<duckswimming> ().enabled = true;
		}
        else {
				// When rand is 2, no components are switched.
				distance = (starttarget [2].position - transform.position).magnitude;
				if (distance >= 1.5f) {
					myTransform.animation.Play ("flyNormal");
					Vector3 targetDir2 = starttarget [2].position - transform.position;
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (targetDir2), rotationSpeed * Time.deltaTime);
					transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}
			}
        number = 1;
        animstate=true;
		death = false;
		transformname = transform.name; //Obtain Name of transform
		eaglebird = false;
		eagledied = false;
		// Creates the key with 0 if it is absent and leaves an existing value as it is.
		if (!PlayerPrefs.HasKey("TagetEagle")) {
			PlayerPrefs.SetInt("TagetEagle",0);
		}
		
    }

    void Update()
    {
		if (GUI_Controller1.gamgui == false) {
			if (death) {
				// Runs once per death. It plays deathFloor, spawns blood, switches off the
				// collider, adds a Rigidbody and sets eagledied. No kill is counted here.
				if (animstate) {
					animation.Play ("deathFloor");
					Instantiate (blood, player.transform.position, Quaternion.identity);
					GetComponent<BoxCollider>().enabled = false;
					gameObject.AddComponent("Rigidbody");
					animstate = false;
					eagledied=true;
						}
			}
			if (!death) {

				if (transformname == Hit_Body.name) {
					death = true;
				} else {
						 

						if (number == 1) {
						Debug.Log("Number :"+rand);
						distance = (starttarget [rand].position - transform.position).magnitude;
								if (distance >= 1.5f) {
									myTransform.animation.Play ("flyNormal");
									Vector3 preyDir = starttarget [rand].position - transform.position;
									transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (preyDir), rotationSpeed * Time.deltaTime);
									transform.position += transform.forward * moveSpeed * Time.deltaTime;
								} else {
										// birdcatch makes the catch and the timer happen once.
										// number becomes 2 before the phase-2 test below, so the
										// carry starts in the same frame.
										if (birdcatch == false) {
											myTransform.animation.Play ("catchPrey");
											birdcatch = true;
											// Phase 2 carries the prey off while the
											// game-over timer runs.
											number = 2;
											StartCoroutine (wait ());
										} 
							}
						}
						if (number == 2) {
							distance = (starttarget2.position - transform.position).magnitude;
							if (distance >= 1.5f) {
								// Set only while the eagle is 1.5 or more units from starttarget2;
								// it is never cleared here, so the ducks keep reacting after the
								// eagle arrives.
								eaglebird = true;
								myTransform.animation.Play ("flyPrey");
								Vector3 targetDir2 = starttarget2.position - transform.position;
								transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (targetDir2), rotationSpeed * Time.deltaTime);
								transform.position += transform.forward * moveSpeed * Time.deltaTime;
							} else {
								// At the drop-off point the eagle stops and keeps replaying
								// catchPrey.
								myTransform.animation.Play ("catchPrey");
						
							}
						}
                       
				}
			}
		}
		else if (!death){
			myTransform.animation.Play("idleBranch1");		
		}
    }
	/// <summary>
	/// The game ends 2 seconds after the catch unless the eagle has been shot meanwhile.
	/// </summary>
	IEnumerator wait()
	{
		yield return new WaitForSeconds(2);
		if (!death)
			GUI_Controller1.gameover = true;
	
	}

}
