/*
 * Launches fruit from a spawner on a timer. Each frame Update calls generate, which counts myTimer
 * down by the frame time. Once myTimer reaches zero while move1 is true, generate copies fruits[0]
 * at spawnPoints[0], resets the timer to 3 seconds and throws the copy with an impulse and spin.
 * fruits[0] needs a Rigidbody, and spawnPoints needs at least two entries.
 */
using UnityEngine;

public class bombInstantiate : MonoBehaviour {
	public bool move;
	public bool move1;
	public GameObject spawn3;
	public GameObject[] fruits;
	public GameObject spawn4;
	public float rand;
	public GameObject SetPoint;

	public GameObject Sphere;
	public float myTimer;
	public float timer;
	public GameObject[] spawnPoints;
	// Use this for initialization
	void Start () {
		move = true;
		move1 = true;
	     
	}
	
	// Update is called once per frame
	void Update () {
		generate();
	


		if(timer<0){
			timer-=Time.deltaTime;
		}
		
	
	}
	void generate(){
		// The first spawn waits for the starting myTimer set in the Inspector, so a value of 0
		// spawns on the first frame.
		myTimer -= Time.deltaTime;
		if(myTimer<=0 && move1 == true){
			SetPoint = spawnPoints[0];
			spawn3 = Instantiate(fruits[0],SetPoint.transform.position,SetPoint.transform.rotation)as GameObject;
			myTimer = 3f;
			// Impulse applies the force at once as a velocity change scaled by mass: up 3 and back
			// 0.5 gives an arc. The torques use this spawner's axes, not the fruit's.
			spawn3.GetComponent<Rigidbody>().AddForce(Vector3.up * 3f, ForceMode.Impulse);
			spawn3.GetComponent<Rigidbody>().AddForce(Vector3.back*(0.5f), ForceMode.Impulse);
			spawn3.GetComponent<Rigidbody>().AddTorque(transform.up * 100);
			spawn3.GetComponent<Rigidbody>().AddTorque(transform.right * 100);
		
		}
		if(myTimer <= 0 && move1 == true){
			SetPoint = spawnPoints[1];
			// This copy comes from spawnPoints[1], is pushed forward instead of back, and resets
			// the timer to 2 seconds.
			spawn4 = Instantiate(fruits[0],SetPoint.transform.position,SetPoint.transform.rotation)as GameObject;
			myTimer = 2f;
			spawn4.GetComponent<Rigidbody>().AddForce(Vector3.up * 3f, ForceMode.Impulse);
			spawn4.GetComponent<Rigidbody>().AddForce(Vector3.forward*(0.5f), ForceMode.Impulse);
			spawn4.GetComponent<Rigidbody>().AddTorque(transform.up * 100);
			spawn4.GetComponent<Rigidbody>().AddTorque(transform.right * 100);
		}
		}

}
