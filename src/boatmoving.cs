/*
 * Steers an object with no animation around a closed path of seven points, target1 through target7
 * and back to target1, and pauses while GUI_Controller1.gamgui is true. The float number holds the
 * current leg and advances when the object comes within 2 units of that leg's target, or 3 units
 * for target3. Each frame turns it toward the target with Slerp and moves it along its own forward
 * axis, so it follows curves between points rather than straight lines.
 */
using UnityEngine;

public class boatmoving: MonoBehaviour {
		
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;
	public Transform target7;
	public Transform myTransform;


	public Transform player;		// Player GameObject
	public string transformname = string.Empty;
	/// <summary>
	/// Current leg, 1 to 7; Start resets it to 1, so the loop begins at target1.
	/// </summary>
	public float number = 1;
	public float moveSpeed = 3;	
	public float rotationSpeed = 3;
	public Vector3 scale;
	public float distance;
	
		
	
	void  Start () {
	number =1;
		
		transformname= transform.name;
		
		
	}

		void Update()
	{
		// Legs are tested in the order 3, 4, 2, 1, 5, 6, 7. A switch to a leg tested later runs
		// that leg in the same frame: reaching target3 runs the target4 leg at once, and 4 to 5, 5
		// to 6 and 6 to 7 do likewise, while 7 to 1, 1 to 2 and 2 to 3 wait a frame.
		if(!GUI_Controller1.gamgui){
		//Boat Moving Path
	 	if(number ==3)
	 	{	
			//calcualtes the distance between Boat and Target 3 place
			distance =(target3.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=3)
			{
				
			Vector3 targetDirection = target3.position- transform.position;      
			// Slerp takes rotationSpeed × deltaTime of the remaining turn, e.g. 3 × 0.02 s = 0.06
			// per frame at 50 fps, and the step along forward is moveSpeed × deltaTime, 0.06 units
			// with the defaults.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =4;
				}
		
		}
		
		if(number ==4)
		{
		
			//calcualtes the distance between Boat and Target 4 place
			distance =(target4.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=2)
			{
				
			Vector3 targetDirection = target4.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =5;
				}
		
		}
		if(number == 2)
		{
			//calcualtes the distance between Boat and Target 2 place
			
			distance =(target2.position- transform.position).magnitude;
			if(distance>=2)
			{
			Vector3 targetDirection = target2.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
			
			}
			else
			{
			number = 3;
		}
		
		}
		
		//for target 1
	
		if(number ==1)
		{

			//calcualtes the distance between Boat and Target 1 place
			distance =(target1.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=2)
			{
				
			Vector3 targetDirection = target1.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
			number =2;
				}
		
		}
		
		if(number ==5)
		{
		
			//calcualtes the distance between Boat and Target 5 place
			distance =(target5.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=2)
			{
				
			Vector3 targetDirection = target5.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =6;
				
				}
		
		}
		
		if(number ==6)
		{
		
			//calcualtes the distance between Boat and Target 6 place
			distance =(target6.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=2)
			{
				
			Vector3 targetDirection = target6.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				number =7;
				}
		
		}
		if(number ==7)
		{
		
			//calcualtes the distance between Boat and Target 7 place
			distance =(target7.position- transform.position).magnitude;
			
			//check conditions
			if(distance>=2)
			{
				
			Vector3 targetDirection = target7.position- transform.position;      
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(targetDirection), rotationSpeed * Time.deltaTime);
            transform.position += transform.forward * moveSpeed * Time.deltaTime;	
				
			}
			else{
				// Sends the object back to target1, which is tested earlier in Update, so the
				// first leg resumes on the next frame.
				number =1;
				}
		
		}
		
		}
	}
	
	
	
}
