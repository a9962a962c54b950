/*
 * Spawns prefabs from the fruits array at timed intervals and launches each one with fixed
 * impulses and spin. Update calls generate every frame. Once the myTimer delay has run out,
 * generate rolls a number and instantiates the matching prefab at a spawn point. Each spawn resets
 * myTimer to 2.8 seconds while myTimer1 is between 0 and 50, and to 1.5 seconds after that, so
 * spawns come faster later on. Update then advances myTimer1 and counts timer down.
 */
using UnityEngine;

public class fruitmoving : MonoBehaviour {
	
	/// <summary>
	/// Start sets both flags true, but only move1 is checked here; every spawn branch requires it,
	/// so clearing it stops all spawning.
	/// </summary>
	public bool move,move1;
	/// <summary>
	/// Rolls 1 to 8 use indexes 0 to 7, so the array needs at least eight entries or a matching
	/// roll throws.
	/// </summary>
	public GameObject[] fruits;
	public GameObject spawn,spawn1,spawn2;
	/// <summary>
	/// Holds a whole number from the integer overload of Random.Range, stored as a float and
	/// compared against 1 to 8.
	/// </summary>
	public float rand;
	public GameObject SetPoint;
	/// <summary>
	/// myTimer is the seconds left before the next spawn, myTimer1 the accumulated seconds that
	/// choose the next delay, and timer a countdown reset to 1, 2 or 3 on each spawn.
	/// </summary>
	public float myTimer,myTimer1,timer;
	/// <summary>
	/// Roll 1 uses index 0, roll 2 uses index 1, and rolls 3 to 8 use index 2, so at least three
	/// points are needed.
	/// </summary>
	public GameObject[] spawnPoints;
	public int jumpheight;
	
	
	
	// Use this for initialization
	void Start () {
		
		move = true;
		move1 = true;
		myTimer = 1f;
		jumpheight = 8;
		myTimer1 = 0f;
			
	}
	// Update is called once per frame
	void Update () {
	  
		// Spawning runs before the timer updates below, so the myTimer1 check inside generate sees
		// last frame's value.
		generate();
	  
		if(timer > 0)
		timer -=Time.deltaTime;

		// myTimer1 grows only while a spawn delay is running, so frames spent waiting for a
		// matching roll add nothing. Starting from the first second plus 2.8-second gaps, it
		// passes 50 after about 18 spawns, and the gap then drops to 1.5 seconds.
		if(myTimer > 0)
			myTimer1 +=Time.deltaTime;
	}
	
	/// <summary>
	/// Rolls once per frame and spawns at most one prefab. The eight branches have the same shape
	/// and differ only in prefab index, spawn point, holder field and sideways push.
	/// </summary>
	void generate(){
		
		// The integer overload excludes the upper bound, so rand is 1 to 9. A 9 matches no branch,
		// so the spawn waits for a later frame; once the delay is over, each frame has an 8 in 9
		// chance.
		rand = Random.Range(1,10);
		// Decrements every frame with no floor, so the value drifts below zero until a spawn
		// resets it.
		myTimer -= Time.deltaTime;
	 
		// Every branch sets myTimer positive, so once one fires, the myTimer <= 0 test fails for
		// the rest of this call.
		if( myTimer <= 0 && move1 && rand == 1){
			
			// Chooses the next delay only: 2.8 seconds while myTimer1 is within 0 to 50, otherwise
			// 1.5. Both paths spawn the same prefab with the same forces.
			if(myTimer1 >= 0 && myTimer1 <= 50)
		{
			SetPoint = spawnPoints[0];
			timer = Random.Range(1,4);
			
			spawn = Instantiate(fruits[0],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 2.8f;
		
			// Impulse mode applies the change at once as a launch: 2 units up and 1 forward along
			// world axes.
			spawn.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn.rigidbody.AddForce(Vector3.forward * 1, ForceMode.Impulse);
			
			// The torque axes come from this spawner's transform, not the new instance's, and the
			// default force mode is used.
			spawn.rigidbody.AddTorque(transform.up * 100);
			spawn.rigidbody.AddTorque(transform.right * 100);
		}
		
		else
		{
			SetPoint = spawnPoints[0];
			timer = Random.Range(1,4);
			
			spawn = Instantiate(fruits[0],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			spawn.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn.rigidbody.AddForce(Vector3.forward * 1, ForceMode.Impulse);
			
			spawn.rigidbody.AddTorque(transform.up * 100);
			spawn.rigidbody.AddTorque(transform.right * 100);}
			
			 }
				
			  
				
		// Roll 2 is the only roll that uses spawnPoints[1], and it pushes backward instead of
		// forward.
		if( myTimer <= 0 && move1 && rand == 2){
			
		if(myTimer1 >= 0 && myTimer1 <= 50)
			{
			SetPoint = spawnPoints[1];
			timer = Random.Range(1,4);
			spawn1 = Instantiate(fruits[1],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			
			myTimer = 2.8f;
		
			spawn1.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn1.rigidbody.AddForce(Vector3.back * 1, ForceMode.Impulse);
			
			spawn1.rigidbody.AddTorque(transform.up * 100);
			spawn1.rigidbody.AddTorque(transform.right * 100);
			
			
		   }
		
		else
		{
			SetPoint = spawnPoints[1];
			timer = Random.Range(1,4);
			
			spawn = Instantiate(fruits[1],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			 spawn.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn.rigidbody.AddForce(Vector3.back * 1, ForceMode.Impulse);
			  spawn.rigidbody.AddTorque(transform.up * 100);
			  spawn.rigidbody.AddTorque(transform.right * 100);
			  
			
			}
			
		  }
			
			  
			  
			  
		 // Rolls 3 to 8 all launch from spawnPoints[2] with a half-unit sideways impulse; only the
		 // prefab index and push direction change.
		 if( myTimer <= 0 && move1 && rand == 3){
			 
			 if(myTimer1 >= 0 && myTimer1 <= 50)
		{

			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn2 = Instantiate(fruits[2],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 2.8f;
		 spawn2.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn2.rigidbody.AddForce(Vector3.right * 0.5f, ForceMode.Impulse);
			  spawn2.rigidbody.AddTorque(transform.up * 100);
			  spawn2.rigidbody.AddTorque(transform.right * 100);

		}
		
		else
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn2 = Instantiate(fruits[2],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			 spawn2.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn2.rigidbody.AddForce(Vector3.right * 0.5f, ForceMode.Impulse);
			  spawn2.rigidbody.AddTorque(transform.up * 100);
			  spawn2.rigidbody.AddTorque(transform.right * 100);
			 
			}
		
		 }
			
			  
		
		 if( myTimer <= 0 && move1 && rand == 4){
			 
			if(myTimer1 >= 0 && myTimer1 <= 50)
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn1 = Instantiate(fruits[3],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 2.8f;
			spawn1.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn1.rigidbody.AddForce(Vector3.forward * 0.5f, ForceMode.Impulse);
			  spawn1.rigidbody.AddTorque(transform.up * 100);
			  spawn1.rigidbody.AddTorque(transform.right * 100);
		   
		}
		
		else
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn1 = Instantiate(fruits[3],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			 spawn1.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn1.rigidbody.AddForce(Vector3.forward * 0.5f, ForceMode.Impulse);
			  spawn1.rigidbody.AddTorque(transform.up * 100);
			  spawn1.rigidbody.AddTorque(transform.right * 100);
			
			}
		
		 }
		
		
		
		
		 if( myTimer <= 0 && move1 && rand == 5){
			 
			 if(myTimer1 >= 0 && myTimer1 <= 50)
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn2 = Instantiate(fruits[4],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 2.8f;
			spawn2.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn2.rigidbody.AddForce(Vector3.back * 0.5f, ForceMode.Impulse);
			  spawn2.rigidbody.AddTorque(transform.up * 100);
			  spawn2.rigidbody.AddTorque(transform.right * 100);
			 
		}
		
		else
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn2 = Instantiate(fruits[4],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			 spawn2.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn2.rigidbody.AddForce(Vector3.back * 0.5f, ForceMode.Impulse);
			  spawn2.rigidbody.AddTorque(transform.up * 100);
			  spawn2.rigidbody.AddTorque(transform.right * 100);
			 
			}
		
		 }
		
		 if( myTimer <= 0 && move1 && rand == 6){
			 
			 if(myTimer1 >= 0 && myTimer1 <= 50)
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn1 = Instantiate(fruits[5],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 2.8f;
			spawn1.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn1.rigidbody.AddForce(Vector3.right * 0.5f, ForceMode.Impulse);
			  spawn1.rigidbody.AddTorque(transform.up * 100);
			  spawn1.rigidbody.AddTorque(transform.right * 100);
			
	    }
		
		else
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn1 = Instantiate(fruits[5],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			 spawn1.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn1.rigidbody.AddForce(Vector3.right * 0.5f, ForceMode.Impulse);
			  spawn1.rigidbody.AddTorque(transform.up * 100);
			  spawn1.rigidbody.AddTorque(transform.right * 100);
			
			}
		
		 }
		
		 if( myTimer <= 0 && move1 && rand == 7){
			
			if(myTimer1 >= 0 && myTimer1 <= 50)
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn = Instantiate(fruits[6],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 2.8f;
			spawn.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn.rigidbody.AddForce(Vector3.forward * 0.5f, ForceMode.Impulse);
			  spawn.rigidbody.AddTorque(transform.up * 100);
			  spawn.rigidbody.AddTorque(transform.right * 100);
			
	   }
		
		else
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn = Instantiate(fruits[6],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			 spawn.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn.rigidbody.AddForce(Vector3.forward * 0.5f, ForceMode.Impulse);
			  spawn.rigidbody.AddTorque(transform.up * 100);
			  spawn.rigidbody.AddTorque(transform.right * 100);
			
			}
		
		 }
		
		 // With fruits[7], this last branch sets the minimum length of the fruits array.
		 if( myTimer <= 0 && move1 && rand == 8){
			 
			 if(myTimer1 >= 0 && myTimer1 <= 50)
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn2 = Instantiate(fruits[7],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 2.8f;
			spawn2.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn2.rigidbody.AddForce(Vector3.forward * 0.5f, ForceMode.Impulse);
			  spawn2.rigidbody.AddTorque(transform.up * 100);
			  spawn2.rigidbody.AddTorque(transform.right * 100);
			
	    }
		
		else
		{
			SetPoint = spawnPoints[2];
			timer = Random.Range(1,4);
			
			spawn2 = Instantiate(fruits[7],  SetPoint.transform.position , SetPoint.transform.rotation) as GameObject;
			myTimer = 1.5f;
			 spawn2.rigidbody.AddForce(Vector3.up * 2, ForceMode.Impulse);
			spawn2.rigidbody.AddForce(Vector3.forward * 0.5f, ForceMode.Impulse);
			  spawn2.rigidbody.AddTorque(transform.up * 100);
			  spawn2.rigidbody.AddTorque(transform.right * 100);
			
			}
		
		 }
		


  }
			

}
