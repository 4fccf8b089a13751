/*
 * Moves a duck either along a three-point flight path or around a four-waypoint swim loop, chosen
 * each frame by the static flag GUI_Controller1.dir. The first frame dir is seen true resets
 * number to 1 and latches flying. The flight then runs legs 1 to 3 and ends with the duck holding
 * still near starttarget3, playing idle1. When dir is false the same number drives the swim loop,
 * so the duck carries on from wherever the flight left it. A hit matched by name sets death, which
 * the next frame turns into one-time death effects.
 */
using UnityEngine;
using System.Collections;

public class duckflyingonfire : MonoBehaviour
{

    /// <summary>
    /// starttarget to starttarget3 are the flight points; target1 to target4 form the swim loop,
    /// visited in the order 1, 2, 3, 4.
    /// </summary>
    public Transform starttarget, starttarget2, starttarget3, target1, target2, target3, target4;
    public string transformname = string.Empty;
    /// <summary>
    /// number is shared by both routes. The flight sets it back to 1 as it starts; landing leaves
    /// it at 3, so the swim loop resumes at target3.
    /// </summary>
    public float number = 1;
    public Transform myTransform;
    /// <summary>
    /// waitfire is the delay in seconds used by the wait coroutine.
    /// </summary>
    public float moveSpeed = 3, rotationSpeed = 3, waitfire = 2;
    public Transform player;
    public Vector3 scale;
    public float distance;
    public GameObject blood;
    private bool animstate = true;
    private bool death;
    /// <summary>
    /// Set on the first frame of flight and never cleared. number is therefore reset to 1 only the
    /// first time dir is seen true, and a later flight starts from whatever leg number then holds.
    /// </summary>
    private bool flying;

    void Start()
    {
        number = 1;
        animstate = true;
        death = false;
        transformname = transform.name; //Obtain Name of transform

    }

    void Update()
    {

        // While the menu flag is set, nothing moves and a living duck only plays idle1.
        if (GUI_Controller1.gamgui == false)
        {
            if (death)
            {
                // Runs once per death. It spawns blood at the player's position, counts one kill
                // and adds a Rigidbody; the BoxCollider is not touched here.
                if (animstate)
                {
                    animation.Play("groundedDeath");
                    Instantiate(blood, player.transform.position, Quaternion.identity);
                    GUI_Controller1.killed++;
                    gameObject.AddComponent("Rigidbody");
                    animstate = false;

                }

            }

            if (!death)
            {
                // Every enabled duck whose stored name equals Hit_Body.name reacts to the same
                // hit.
                if (transformname == Hit_Body.name)
                {
                    death = true;

                }
                else if (GUI_Controller1.dir)
                {
                    if (!flying)
                    {
                        number = 1;
                        flying = true;
                    }
                    // Flight legs are tested in the order 1, 2, 3, so reaching starttarget
                    // switches to starttarget2 within the same frame, and reaching starttarget2
                    // likewise switches to starttarget3.
                    if (number == 1)
                    {
                        distance = (starttarget.position - transform.position).magnitude;
                        if (distance >= 3)
                        {
                            // Flight forces moveSpeed to 20, and nothing in the swim loop sets it
                            // back, so after a flight the duck also swims at 20.
                            moveSpeed = 20;
                            myTransform.animation.Play("fly");
                            Vector3 startDir = starttarget.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(startDir), rotationSpeed * Time.deltaTime);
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
                        if (distance >= 3)
                        {
                            moveSpeed = 20;
                            myTransform.animation.Play("fly");
                            Vector3 startDir2 = starttarget2.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(startDir2), rotationSpeed * Time.deltaTime);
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
                        // The last leg has three bands. From 20 units out the duck flaps, between
                        // 20 and 3 it glides at the same speed, and under 3 it stops moving. For
                        // example, it plays fly at 25 units and glide at 10.
                        if (distance >= 20)
                        {
                            moveSpeed = 20;
                            myTransform.animation.Play("fly");
                            Vector3 startDir3 = starttarget3.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(startDir3), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                        else if (distance < 20 && distance >= 3)
                        {
                            myTransform.animation.Play("glide");
                            Vector3 startDir3 = starttarget3.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(startDir3), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                        else if (distance < 3)
                        {
                            // Runs on every frame under 3 units. Each frame starts a new wait1,
                            // which changes nothing, and number stays 3.
                            StartCoroutine(wait1());
                            animation.Play("idle1");
                        }
                    }
                }
                else
                {
                    // Swim legs are tested in the order 3, 4, 2, 1. Arriving at target3 or target4
                    // starts the next leg in the same frame, while arriving at target1 or target2
                    // takes effect on the next frame.
                    if (number == 3)
                    {
                        distance = (target3.position - transform.position).magnitude;
                        // The arrival radius is 3 for target3 and 2 for the other waypoints.
                        if (distance >= 3)
                        {
                            myTransform.animation.Play("swim");
                            Vector3 targetDir3 = target3.position - transform.position;
                            // The duck turns rotationSpeed times deltaTime of the way toward the
                            // target, then steps along its own forward. At 60 frames per second
                            // with rotationSpeed 3, that is 5% of the remaining angle per frame.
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

            }
        }
        else if (!death)
        {
            myTransform.animation.Play("idle1");
        }

    }

    /// <summary>
    /// Plays idle1, waits waitfire seconds (2 by default), then sets number to 3 so the swim loop
    /// picks up at target3.
    /// </summary>
    IEnumerator wait()
    {
        animation.Play("idle1");
        yield return new WaitForSeconds(waitfire);
        number = 3;

    }
    /// <summary>
    /// Waits 0.1 seconds and ends without changing any field.
    /// </summary>
    IEnumerator wait1()
    {
        yield return new WaitForSeconds(0.1f);

    }

}
