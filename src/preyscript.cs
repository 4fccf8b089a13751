/*
 * Drives a duck that swims a four-point loop, dies when its name matches Hit_Body.name, and heads
 * fast for fdestination while catchingpray.eaglebird is set. Update is a frame-by-frame state
 * machine: number picks the current waypoint, death marks the kill, and animstate keeps the death
 * effects to one run. The static flags GUI_Controller1.gamgui, catchingpray.eaglebird and
 * catchingpray.eagledied are read every frame and choose between pause, swimming and eagle modes.
 * A counted kill adds one to the shared GUI_Controller1.killed, spawns blood and hands the body to
 * physics.
 */
using UnityEngine;

public class preyscript : MonoBehaviour
{
    /// <summary>
    /// Waypoints of the swim loop, visited 1, 2, 3, 4 and back to 1.
    /// </summary>
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    /// <summary>
    /// Point the duck heads for in eagle mode; within 3 units it stops moving.
    /// </summary>
    public Transform fdestination;
    public string transformname = string.Empty;
    /// <summary>
    /// Index of the current waypoint; it only ever holds 1 to 4, assigned exactly, so the == tests
    /// match.
    /// </summary>
    public float number = 1;
    public Transform myTransform;
    public Transform player;
    public float moveSpeed = 3.0f;
    public float rotationSpeed = 3.0f;
    public Vector3 scale;
    public float distance;
    public GameObject blood;
    /// <summary>
    /// Cleared once death is handled, so the kill block at the top of Update can run at most once.
    /// </summary>
    bool animstate = true;
    bool death;
    // Use this for initialization
    void Start()
    {	
        number = 1;      
        animstate = true;
		death = false;
        // Caches the object name once; the hit check compares this copy, so renaming the object
        // later does not change it.
        transformname = transform.name;

    }

    // Update is called once per frame
    void Update()
    {
        // While gamgui is true the whole update is skipped and a living duck only plays idle1, so
        // no movement, death or kill counting happens.
        if (GUI_Controller1.gamgui == false)
        {
            
            // Runs the frame after death is set, since the hit check only sets the flag; clearing
            // animstate at the end stops it repeating.
            if (death && animstate == true)
            {
                animation.Play("groundedDeath");
                // Blood appears at the player's position, not the duck's.
                Instantiate(blood, player.transform.position, Quaternion.identity);
                GUI_Controller1.killed += 1;
                GetComponent<BoxCollider>().enabled = false;
                gameObject.AddComponent("Rigidbody");
                animstate = false;
            }

            if (!death)
            {
               // Takes priority over both swim and eagle modes, so a hit duck does not move on
               // this frame.
               if (transformname == Hit_Body.name)
                {
                    death = true;
                }
                
                else if (!catchingpray.eaglebird)
                {

                    // Blocks run in the order 3, 4, 2, 1 in one frame: reaching target3 sets 4 and
                    // the next block steers toward target4 at once, and reaching target4 sets 1
                    // which the last block handles at once, while reaching target1 or target2
                    // leaves the next leg to the next frame because its block already ran.
                    if (number == 3)
                    {
                        distance = (target3.position - transform.position).magnitude;
                        if (distance >= 2.0f)
                        {
                            //Play swim animation
                            myTransform.GetComponent<Animation>().Play("swim");
                            Vector3 direction = target3.position - transform.position;
                            // Turns a fraction rotationSpeed * deltaTime of the way toward the
                            // target, then steps along the current forward; at moveSpeed 3 and
                            // 0.02 s per frame that is 0.06 units, so the duck arcs in rather than
                            // snapping onto the line.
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
                        if (distance >= 2.0f)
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
                    if (number == 2)
                    {
                        distance = (target2.position - transform.position).magnitude;
                        if (distance >= 2.0f)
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
                    if (number == 1)
                    {
                        distance = (target1.position - transform.position).magnitude;
                        if (distance >= 2.0f)
                        {
                        
                            //Play swim animation
                            myTransform.GetComponent<Animation>().Play("swim");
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
                else if (catchingpray.eaglebird)
                {
                    // The 3-unit stop radius here is wider than the 2-unit waypoint radius.
                    distance = (fdestination.position - transform.position).magnitude;
                    if (distance >= 3.0f)
                    {
                        // Setting death with animstate cleared makes this run once and counts no
                        // kill.
                        if (catchingpray.eagledied)
                        {
                            // moveSpeed is set but nothing moves the duck after this, since death
                            // now skips the whole movement section.
                            moveSpeed = 20.0f;
                            myTransform.GetComponent<Animation>().Play("groundedDeath");
                            GetComponent<BoxCollider>().enabled = false;
                            gameObject.AddComponent("Rigidbody");
                            death = true;
                            animstate = false;

                        }
                        else if (transform.name == "DUCK 2.9")
                        {
                            // Same chase as below but at 20.1 instead of 20.5, chosen only by the
                            // exact object name.
                            moveSpeed = 20.1f;
                            myTransform.GetComponent<Animation>().Play("idle2");
                            Vector3 direction = fdestination.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                        else
                        {
                            moveSpeed = 20.5f;
                            myTransform.GetComponent<Animation>().Play("idle2");
                            Vector3 direction = fdestination.position - transform.position;
                            transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(direction), rotationSpeed * Time.deltaTime);
                            transform.position += transform.forward * moveSpeed * Time.deltaTime;
                        }
                    }
                    else
                    {
                        // Inside 3 units the death animation plays every frame, but death stays
                        // false, so no kill is counted and a later hit can still count one.
                        myTransform.GetComponent<Animation>().Play("groundedDeath");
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
