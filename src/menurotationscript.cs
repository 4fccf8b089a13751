/*
 * Moves a menu bird around a loop of four waypoints. Each frame it turns toward the current target
 * with Slerp and steps along its own forward axis. Once within 3 units it switches target, and
 * after target4 it goes back to target1. The clip is chosen by object name: swim for DUCK1 to
 * DUCK4, flyNormal for EAGLE1 and EAGLE2, and fly for anything else.
 */
using UnityEngine;

public class menurotationscript : MonoBehaviour {
	
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	/// <summary>
	/// Units per second along the forward axis; at 3 and a 0.02 s frame, the bird moves 0.06 units.
	/// </summary>
	public float moveSpeed = 3;        
	/// <summary>
	/// Multiplied by deltaTime to give the Slerp fraction: 3 × 0.02 = 0.06, so each frame covers 6%
	/// of the remaining turn; Quaternion.Slerp clamps any fraction above 1.
	/// </summary>
	public float rotationSpeed = 3; 
    public string transformname=string.Empty;
	/// <summary>
	/// Its name picks the clip and its Animation plays it, while movement uses this component's own
	/// transform.
	/// </summary>
	public Transform myTransform;
	public Vector3 scale;
	public float distance;
	/// <summary>
	/// Index of the current target, from 1 to 4; it is a float compared with ==, and only whole
	/// values are ever assigned to it.
	/// </summary>
	public float number=1;
	

	void Start (){
	   	
		// Every bird starts by heading toward target1.
		number=1; 
		transformname = transform.name;
	}
	void Update (){
	
		// The four blocks are separate ifs in order, so after a switch the next block can run in
		// the same Update.
		if(number==1)
		{
			distance=(target1.position-transform.position).magnitude; 
	        // Below 3 units the target counts as reached; this also keeps lookPos away from zero
	        // length, which LookRotation cannot turn into a direction.
	        if(distance>=3f)
			{
				// Names must match exactly, because string == is case-sensitive.
				if(myTransform.name == "DUCK1" ||myTransform.name == "DUCK2"||myTransform.name == "DUCK3"||myTransform.name == "DUCK4")
				{
				myTransform.animation.Play("swim");
				Vector3 lookPos=target1.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                // The step follows the current facing, not the line to the target, so the path
                // curves while the rotation catches up.
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else if(myTransform.name == "EAGLE1" ||myTransform.name == "EAGLE2"){
				myTransform.animation.Play("flyNormal");
				Vector3 lookPos=target1.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else{
				// Any name not listed above plays fly.
				myTransform.animation.Play("fly");
				Vector3 lookPos=target1.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}
			}else{
				// Arrived: the next block, in this same Update, takes target2.
				number=2;
			} 
		}
	 
	 	
		if(number==2)
		{
			distance=(target2.position-transform.position).magnitude; 
	        if(distance>=3f)
			{
				if(myTransform.name == "DUCK1" ||myTransform.name == "DUCK2"||myTransform.name == "DUCK3"||myTransform.name == "DUCK4")
				{
				myTransform.animation.Play("swim");
				Vector3 lookPos=target2.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else if(myTransform.name == "EAGLE1" ||myTransform.name == "EAGLE2"){
				myTransform.animation.Play("flyNormal");
				Vector3 lookPos=target2.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else{
				myTransform.animation.Play("fly");
				Vector3 lookPos=target2.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}
			} else{
				// Arrived at target2; target3 is handled below in this frame.
				number=3;
			} 
	
		}
	 
		if(number==3)
		{
			distance=(target3.position-transform.position).magnitude; 
	        if(distance>=3f)
			{
				if(myTransform.name == "DUCK1" ||myTransform.name == "DUCK2"||myTransform.name == "DUCK3"||myTransform.name == "DUCK4")
				{
				myTransform.animation.Play("swim");
				Vector3 lookPos=target3.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else if(myTransform.name == "EAGLE1" ||myTransform.name == "EAGLE2"){
				myTransform.animation.Play("flyNormal");
				Vector3 lookPos=target3.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else{
				myTransform.animation.Play("fly");
				Vector3 lookPos=target3.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}
			}else{
			// Arrived at target3; the target4 block follows in this frame.
			number=4;
			}
			
		}
		
		if(number==4)
		{
			distance=(target4.position-transform.position).magnitude; 
	        if(distance>=3f)
			{
				if(myTransform.name == "DUCK1" ||myTransform.name == "DUCK2"||myTransform.name == "DUCK3"||myTransform.name == "DUCK4")
				{
				myTransform.animation.Play("swim");
				Vector3 lookPos=target4.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else if(myTransform.name == "EAGLE1" ||myTransform.name == "EAGLE2"){
				myTransform.animation.Play("flyNormal");
				Vector3 lookPos=target4.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}else{
				myTransform.animation.Play("fly");
				Vector3 lookPos=target4.position-transform.position;
			    
			    transform.rotation = Quaternion.Slerp(transform.rotation,
                Quaternion.LookRotation(lookPos),
                rotationSpeed*Time.deltaTime);      
                transform.position += transform.forward * moveSpeed * Time.deltaTime;
				}
			} else{
			// Closes the loop: movement toward target1 resumes next frame, because its block sits
			// above.
			number=1;
			}
		}				
	}
}
