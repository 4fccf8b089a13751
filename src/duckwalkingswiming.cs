/*
 * Moves a duck round four waypoints, walking the first two legs and swimming the last two, looping
 * 1 to 2 to 3 to 4 and back to 1. Update also handles hit detection by name, death effects that
 * run once, and the GUI_Controller1.gamgui pause, in the same way as the other duck scripts.
 * number holds the current leg, and the walking legs overwrite moveSpeed.
 */
using UnityEngine;
using System.Collections;

public class duckwalkingswiming : MonoBehaviour
{

    public Transform target1, target2, target3, target4;
    public string transformname = string.Empty;
    public float number = 1;
    public Transform myTransform;
    public float moveSpeed = 3, rotationSpeed = 3;
    public Transform player;
    public Vector3 scale;
    public float distance;
    private bool animstate = true;
    private bool death;
    public GameObject blood;

    void Start()
    {
        number = 1;
        animstate = true;
        death = false;
        transformname = transform.name; //Obtain Name of transform

    }

    void Update()
    {

        // While the menu flag is set, a living duck only plays idle1.
        if (GUI_Controller1.gamgui == false)
        {
            if (death)
            {
                // Runs once per death. It spawns blood at the player's position, adds a kill,
                // switches off the BoxCollider and adds a Rigidbody.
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
                // Every enabled duck whose stored name equals Hit_Body.name reacts to the same
                // hit.
                if (transformname == Hit_Body.name)
                {
                    death = true;
                }
                else
                {
                    // Legs are tested in the order 3, 4, 2, 1. Reaching target4 sets 1, which is
                    // tested last, so walking toward target1 begins in the same frame. Reaching
                    // target1 or target2 takes effect only on the next frame.
                    if (number == 3)
                    {
                        distance = (target3.position - transform.position).magnitude;
                        // The arrival radius is 3 for target3 and 2 for the other waypoints.
                        if (distance >= 3)
                        {
                            myTransform.animation.Play("swim");
                            Vector3 targetDir3 = target3.position - transform.position;
                            // The duck turns rotationSpeed times deltaTime of the way toward the
                            // target each frame, then steps along its own forward.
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

                    // Move front
                    if (number == 2)
                    {
                        distance = (target2.position - transform.position).magnitude;
                        if (distance >= 2)
                        {
                            // The walking legs set moveSpeed to 6, and the swim legs never reset
                            // it. From the first walk on, the duck also swims at 6 rather than the
                            // inspector value, which at 60 frames per second is 0.1 units per
                            // frame.
                            moveSpeed = 6;
                            myTransform.animation.Play("walk");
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
                            moveSpeed = 6;
                            myTransform.animation.Play("walk");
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
    /// Waits 2 seconds, then plays "idle" on myTransform.
    /// </summary>
    IEnumerator reach()
    {
        yield return new WaitForSeconds(2);
        myTransform.animation.Play("idle");
    }
}
