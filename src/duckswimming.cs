/*
 * Swims a duck around four waypoints in a repeating loop, from 1 to 2 to 3 to 4 and back to 1,
 * until a hit matched by name kills it. Update sets the death flag when Hit_Body.name equals the
 * stored name. On the next frame it plays the death animation, spawns blood, counts the kill and
 * hands the body to physics, all once. While GUI_Controller1.gamgui is set, a living duck stops
 * moving and idles. eagleattack may enable this component on a duck in place of duckaspreys.
 */
using UnityEngine;

public class duckswimming : MonoBehaviour
{

    public Transform target1, target2, target3, target4;
    public string transformname = string.Empty;
    /// <summary>
    /// Current leg, 1 to 4; Start sets it to 1.
    /// </summary>
    public float number = 1;
    public Transform myTransform;
    public float moveSpeed = 3, rotationSpeed = 3;
    public Transform player;
    public Vector3 scale;
    public GameObject blood;
    public float distance;
    /// <summary>
    /// Stays true until the death effects have run, so they happen once.
    /// </summary>
    private bool animstate = true;
    private bool death;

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
                // Effects are blood at the player's position, one added kill, the BoxCollider
                // switched off and a Rigidbody added.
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
                if (transformname == Hit_Body.name)
                {
                    death = true;
                }
                else
                {
                    // Legs are tested in the order 3, 4, 2, 1. Reaching target3 or target4 starts
                    // the next leg in the same frame, while reaching target1 or target2 takes
                    // effect on the next frame.
                    if (number == 3)
                    {
                        distance = (target3.position - transform.position).magnitude;
                        // The arrival radius is 3 for target3 and 2 for the other waypoints.
                        if (distance >= 3)
                        {
                            myTransform.animation.Play("swim");
                            Vector3 targetDir3 = target3.position - transform.position;
                            // Each frame the duck turns rotationSpeed times deltaTime toward the
                            // target and steps along its own forward. With the defaults at 60
                            // frames per second, that is 5% of the angle and 0.05 units.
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

}
