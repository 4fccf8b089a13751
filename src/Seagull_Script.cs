/*
 * Flies a seagull around a loop of four waypoints while GUI_Controller1.gamgui is false, and plays
 * a one-time death sequence once its object name matches Hit_Body.name. While alive, each frame
 * turns the bird toward its current waypoint and flies it forward. When it dies, it spawns blood,
 * counts a kill and hands the body to physics. While gamgui is true, a living gull only idles.
 */
using UnityEngine;

public class Seagull_Script : MonoBehaviour {
	
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform myTransform;
	public Transform player;
	public Vector3 scale;
	public GameObject blood;
	public string transformname = "";
	public float distance;
	/// <summary>
	/// Current waypoint as a float from 1 to 4, tested with exact equality.
	/// </summary>
	public float number = 1f;
	public float moveSpeed = 3f;
	public float rotationSpeed = 3f;
	bool death = false;
	bool animstate = true;
	/// <summary>
	/// Static, so every seagull shares it, and each Start resets it to false.
	/// </summary>
	public static bool flying = false;
	
	// Use this for initialization
	void Start () {
		number = 1f;
		animstate = true;
		death = false;
		transformname = gameObject.transform.name;
		flying = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(GUI_Controller1.gamgui == false){
			// animstate makes this block run only once, so the kill is counted and the Rigidbody
			// added a single time.
			if(death == true && animstate == true){
				
				animation.Play("groundedDeath");
				Instantiate(blood, player.transform.position, Quaternion.identity);
				GUI_Controller1.killed ++;
				GetComponent<BoxCollider>().enabled = false;
				gameObject.AddComponent("Rigidbody");
				animstate = false;
				flying = true;
			} 
			if(death == false){
				
				if(transformname == Hit_Body.name){
					// Only sets the flag; the death block above runs on the next frame.
					death = true;
				} else {
					
					// Later checks see an index changed earlier in the same frame: reaching
					// target3 (within 3 units) sets 4, and target4's leg runs at once. Reaching
					// target1 sets 2, which was already checked, so that leg waits a frame.
					if(number == 3f){
						distance = (target3.position - transform.position).magnitude;
						if (distance >= 3.0f) {
							myTransform.animation.Play("fly");
							Vector3 lookC = target3.position - this.transform.position;
							transform.rotation = Quaternion.Slerp(transform.rotation,
							Quaternion.LookRotation(lookC), rotationSpeed * Time.deltaTime);
							// The bird moves along its current facing, not straight at the target,
							// so it flies a curve while Slerp turns it.
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						}else {
							number = 4f;
						}
					}
					if(number == 4f){
						distance = (target4.position - transform.position).magnitude;
						if (distance >= 2.0f) {
							myTransform.animation.Play("fly");
							Vector3 lookC = target4.position - this.transform.position;
							transform.rotation = Quaternion.Slerp(transform.rotation,
							Quaternion.LookRotation(lookC), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						}else {
							number = 1f;
						}
					}
					if(number == 2f){
						distance = (target2.position - transform.position).magnitude;
						if (distance >= 2.0f) {
							myTransform.animation.Play("fly");
							Vector3 lookC = target2.position - this.transform.position;
							transform.rotation = Quaternion.Slerp(transform.rotation,
							Quaternion.LookRotation(lookC), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						}else {
							number = 3f;
						}
					}
					if(number == 1f){
						distance = (target1.position - transform.position).magnitude;
						if (distance >= 2.0f) {
							myTransform.animation.Play("fly");
							Vector3 lookC = target1.position - this.transform.position;
							transform.rotation = Quaternion.Slerp(transform.rotation,
							Quaternion.LookRotation(lookC), rotationSpeed * Time.deltaTime);
							transform.position += transform.forward * moveSpeed * Time.deltaTime;
						}else {
							number = 2f;
						}
					}
				}
			}
		} else if(!death) {
			myTransform.animation.Play("idle1");
		}
	}
}
