using UnityEngine;

/// <summary>
/// Loops through target1, 2, 3 and 4, then back to 1, while GUI_Controller1.gamgui is false, and
/// idles otherwise while alive. The bird dies once its name equals Hit_Body.name.
/// </summary>
public class pigeonflyingcontroller : MonoBehaviour {	
	public string transformname = string.Empty;
	public Transform target1; 
	public Transform target2; 
	public Transform target3;	
	public Transform target4;	
	public float number = 1; 
	public float moveSpeed = 3;
	public float rotationSpeed = 3;
	public Transform myTransform; 
	private bool animstate = true;		
	public Transform player; 
	public Vector3 scale; 
	public float distance; 
	
	
	private bool death;
	public GameObject blood;
    // Use this for initialization
    void Start ()
	{	
		number = 1;	
		animstate = true;		
		death = false;		
		transformname =transform.name; 	
	}	
	// Update is called once per frame
    void Update ()
	{
		if (GUI_Controller1.gamgui == false) {
			// animstate makes this block run only once. It counts the kill, turns off the collider
			// so the bird cannot be counted again, and adds a Rigidbody so it falls.
			if (death && (animstate == true))
			{
				animation.Play("groundedDeath");
				Instantiate(blood, player.transform.position, Quaternion.identity);
				GUI_Controller1.killed++;
				GetComponent<BoxCollider>().enabled = false;
				gameObject.AddComponent("Rigidbody");
				animstate = false;
			}
			// A hit detected below sets death, and the death block above then acts on it in the
			// next frame.
			if (!death) {
				//starting to fly and hit the target
				if (transformname == Hit_Body.name) {
					death = true;
				} else {
					// Target 3 to target 4
					if (number == 3) {
						// pigeon fly distance 
						distance = (target3.position - transform.position).magnitude;
						// The blocks are not chained with else, so reaching a waypoint lets a
						// later block in this order run in the same frame. The arrival radius is 3
						// units for target3 and 2 for the others.
						if (distance >= 3.0f) {
							myTransform.animation.Play ("fly");
							Vector3 target = target3.position - transform.position;
							// The bird turns part of the way toward the target and moves along its
							// current facing, so its path curves. At rotationSpeed 3 and 60 fps,
							// each frame closes 5% of the remaining angle.
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 4;
						}
					}
					if (number == 4) {
						distance = (target4.position - transform.position).magnitude;
						if (distance >= 2.0f) {
							myTransform.animation.Play ("fly");
							Vector3 target = target4.position - transform.position;
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 1;
						}
					}
					// Target 2 to target 3
					if (number == 2) {
						distance = (target2.position - transform.position).magnitude;
						if (distance >= 2.0f) {
							myTransform.animation.Play ("fly");
							Vector3 target = target2.position - transform.position;
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 3;
						}
					}
					// Target1 to Target2 
					if (number == 1) {
						distance = (target1.position - transform.position).magnitude;
						if (distance >= 2.0f) {
							myTransform.animation.Play ("fly");
							Vector3 target = target1.position - transform.position;
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						} else {
							number = 2;
						}
					}
				}
			}
		} else if (!death) {
			// Plays on a living bird while a hint or menu is up.
			animation.Play ("idle1");
		}
	}
}
