/*
 * Flies a seagull back and forth between two waypoints and, once its name matches Hit_Body.name,
 * plays its death, spawns blood, adds to GUI_Controller1.killed and raises the shared static hit
 * flag. It uses the same per-frame state machine as the swimming duck: number picks the waypoint,
 * death marks the kill and animstate limits the effects to one run.
 */
using UnityEngine;
public class seagulltwopoints : MonoBehaviour
{
    public Transform target1;
    public Transform target2;
    public string transformname = string.Empty;
    public float number = 1;
    public Transform myTransform;
    public Transform player;
    public float moveSpeed = 3.0f;
    public float rotationSpeed = 3.0f;
    public Vector3 scale;
    public float distance;
    bool animstate=true;
    bool death;
    /// <summary>
    /// Shared by every seagull: set true by the first death, and cleared again whenever any
    /// instance runs Start.
    /// </summary>
    public static bool hit = false;
    public GameObject blood;
    // Use this for initialization
    void Start()
    {
        number = 1;
        animstate = true;
		death = false;
        transformname = transform.name;
        hit = false;


    }

    void Update()
    {
        if (GUI_Controller1.gamgui == false)
        {

            // Runs once per death, on the frame after the hit sets death; animstate is then
            // cleared.
            if (death && animstate == true)
            {
                animation.Play("groundedDeath");
                Instantiate(blood, player.transform.position, Quaternion.identity);
                GUI_Controller1.killed += 1;
                GetComponent<BoxCollider>().enabled = false;
                gameObject.AddComponent("Rigidbody");
                animstate = false;
                // Set in the same one-shot block, so it turns true on the frame after the hit.
                hit = true;
                
                
            }

            if (!death)
            {
                if (transformname == Hit_Body.name) // hit the bird
                {
                    death = true;
                    
                }
                else
                {
                    // Checked before number == 1, so arriving at target2 turns the bird toward
                    // target1 in the same frame, while arriving at target1 only sets 2 and the
                    // flight to target2 starts next frame.
                    if (number == 2)
                    {

                        distance = (target2.position - transform.position).magnitude;
                        if (distance >= 2.0f)
                        {
                            //Play fly animation
                            myTransform.GetComponent<Animation>().Play("fly");
                            Vector3 direction = target2.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                        else
                        {
                            number = 1;
                        }
                    }
                    if (number == 1)
                    {
                        distance = (target1.position - transform.position).magnitude;
                        if (distance >= 2.0f)
                        {
                            //Play fly animation
                            myTransform.GetComponent<Animation>().Play("fly");
                            Vector3 direction = target1.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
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
            myTransform.GetComponent<Animation>().Play("idle1");
        }
    }
}
