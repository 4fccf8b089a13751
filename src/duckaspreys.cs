/*
 * Moves a duck around a loop of four waypoints and reacts to signals it reads from static fields
 * of other scripts. Each frame, Update first applies any pending death. It then checks for a hit
 * by comparing names. Otherwise it either follows the swim loop or, while eagleattack.eaglebird is
 * set, heads fast toward fdestination. The field number holds the current leg, and death and
 * animstate together make the death effects run once. While GUI_Controller1.gamgui is set,
 * movement stops.
 */
using UnityEngine;

public class duckaspreys : MonoBehaviour
{

    /// <summary>
    /// target1 to target4 form the swim loop, visited in that order; fdestination is where the duck
    /// heads while the eagle flies off with its prey.
    /// </summary>
    public Transform target1, target2, target3, target4, fdestination;
    public string transformname = string.Empty;
    /// <summary>
    /// Current leg of the loop, from 1 to 4. Start sets it to 1, so the duck first heads for
    /// target1.
    /// </summary>
    public float number = 1;
    public Transform myTransform;
    public float moveSpeed = 3, rotationSpeed = 3;
    public Transform player;
    public Vector3 scale;
    public GameObject blood;
    public float distance;
    /// <summary>
    /// Stays true until the death effects below have run once.
    /// </summary>
    private bool animstate = true;
    private bool death;

    void Start()
    {
        number = 1;
        animstate = true;
        death = false;
        // Hits are matched against this stored name, so every enabled duck with the same name
        // reacts to the same hit.
        transformname = transform.name; //Obtain Name of transform

    }

    void Update()
    {

        // While the menu flag is set, nothing moves and a living duck only plays idle1.
        if (GUI_Controller1.gamgui == false)
        {
            if (death)
            {
                // Runs once per death. It spawns the blood prefab at the player's position, adds
                // one to the static kill count, turns off the BoxCollider and adds a Rigidbody so
                // physics takes over the body.
                if (animstate)
                {
                    animation.Play("groundedDeath");
                    Instantiate(blood, player.transform.position, Quaternion.identity);
                    GUI_Controller1.killed++;
                    GetComponent<BoxCollider>().enabled = false;
                    gameObject.AddComponent("Rigidbody");
                    animstate = false;

                }

            }

            if (!death)
            {
                // A hit sets the death flag here, and it is applied on the next frame, because the
                // death block above has already run this frame.
                if (transformname == Hit_Body.name)
                {
                    death = true;

                }
                else if (eagleattack.eaglebird == false)
                {
                    // The legs are tested in the order 3, 4, 2, 1. Reaching target3 sets 4, and
                    // the block below steers toward target4 in the same frame. Reaching target4
                    // sets 1, which is tested last, so it also acts at once. The changes from 1 to
                    // 2 and from 2 to 3 are only seen on the next frame.
                    if (number == 3)
                    {
                        distance = (target3.position - transform.position).magnitude;
                        // The arrival radius is 3 for target3 and 2 for the other waypoints.
                        if (distance >= 3)
                        {
                            myTransform.animation.Play("swim");
                            Vector3 targetDir3 = target3.position - transform.position;
                            // The duck does not move straight at the target. Each frame it turns a
                            // fraction rotationSpeed times deltaTime of the way toward it, then
                            // steps along its own forward. With rotationSpeed 3 at 60 frames per
                            // second that is 5% of the remaining angle, and with moveSpeed 3 it is
                            // 0.05 units per frame. A frame longer than 1/rotationSpeed seconds
                            // snaps the duck straight to the target.
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDir3), rotationSpeed * Time.deltaTime);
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
                        if (distance >= 2)
                        {
                            myTransform.animation.Play("swim");
                            Vector3 targetDir4 = target4.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDir4), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                        else
                        {
                            number = 1;

                        }

                    }
                    if (number == 2)
                    {
                        distance = (target2.position - transform.position).magnitude;
                        if (distance >= 2)
                        {
                            myTransform.animation.Play("swim");
                            Vector3 targetDir2 = target2.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDir2), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                        else
                        {
                            number = 3;

                        }

                    }
                    if (number == 1)
                    {
                        distance = (target1.position - transform.position).magnitude;
                        if (distance >= 2)
                        {
                            myTransform.animation.Play("swim");
                            Vector3 targetDir1 = target1.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDir1), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                        else
                        {
                            number = 2;

                        }

                    }
                }
                else if (eagleattack.eaglebird == true)
                {
                    // While eaglebird is set the loop is skipped and number keeps its value, so if
                    // the flag clears, the duck resumes the same leg.
                    distance = (fdestination.position - transform.position).magnitude;
                    if (distance >= 3)
                    {
                        // eagledied is also static. When it is set, the duck plays its death
                        // animation and drops by physics. Setting death with animstate cleared
                        // makes this run once and counts no kill.
                        if (eagleattack.eagledied)
                        {
                            moveSpeed = 20.0f;
                            myTransform.animation.Play("groundedDeath");
                            GetComponent<BoxCollider>().enabled = false;
                            gameObject.AddComponent("Rigidbody");
                            death = true;
                            animstate = false;
                        }
                        else
                        {
                            // Only the object named "DUCK 2.9" gets 20.1, and every other duck
                            // gets 20.05. Either value overwrites moveSpeed, and the swim loop
                            // never sets moveSpeed back.
                            if (transform.name == "DUCK 2.9")
                            {
                                moveSpeed = 20.1f;
                                myTransform.animation.Play("idle2");
                                Vector3 targetDireagle2 = fdestination.position - transform.position;
                                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDireagle2), rotationSpeed * Time.deltaTime);
                                transform.position += transform.forward * moveSpeed * Time.deltaTime;
                            }
                            else
                            {
                                moveSpeed = 20.05f;
                                myTransform.animation.Play("idle2");
                                Vector3 targetDireagle = fdestination.position - transform.position;
                                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDireagle), rotationSpeed * Time.deltaTime);
                                transform.position += transform.forward * moveSpeed * Time.deltaTime;
                            }
                        }
                    }
                    else
                    {
                        // Within 3 units of fdestination, groundedDeath is played every frame
                        // without setting death. The eagledied check above is then not reached,
                        // while a hit still kills the duck normally.
                        myTransform.animation.Play("groundedDeath");
                    }

                }
            }
        }
        else if (!death)
        {
            myTransform.animation.Play("idle1");
        }

    }
}
