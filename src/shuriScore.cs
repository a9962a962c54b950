/*
 * Handles one thrown projectile. After about a second it removes itself. On hitting a target
 * tagged bomb, ball, bananaClone or PeachClone, it sends that tag's scoring message to the object
 * named score, destroys the target and itself, and spawns particles where the target was. Each way
 * of removal also sets hitted to false on the charactershuri component of the object named hand.
 */
using UnityEngine;

public class shuriScore : MonoBehaviour
{
	
	public GameObject camera;
	public GameObject particles;
	public static int counter1;
	public int number;
	public  GameObject explosion;
	
	public GameObject hands;
	float timer=3;
	
	
	// Use this for initialization
	void Start ()
	{
		// counter1 is static, so each new instance resets the shared value to 6.
		counter1=6;
		number = 0;
		
		
	}
	
	/// <summary>
	/// Looks objects up by name before Start runs; GameObject.Find yields null for a missing name.
	/// </summary>
	void Awake(){
	  camera = GameObject.Find("Camera");
	  particles = GameObject.Find("game");
	  hands=GameObject.Find("hand");
	 
	}
	// Update is called once per frame
	void Update ()
	{
		timer -=Time.deltaTime;
		
		// timer starts at 3, so this fires after about one second.
		if(timer <= 2 ){
		
		Destroy(this.gameObject);
	    hands.GetComponent<charactershuri>().hitted=false;
		}

	 }


	void OnCollisionEnter (Collision col){
		
		
		
		
	 if (col.gameObject.tag == "bomb") {
			
			// DontRequireReceiver means no error is raised if the score object has no addScore3
			// method.
			GameObject.Find("score").SendMessage("addScore3",SendMessageOptions.DontRequireReceiver);
			
			Debug.Log("paused");

			Debug.Log("collide");
			
			Instantiate(explosion,transform.position,transform.rotation);
			 hands.GetComponent<charactershuri>().hitted=false;
			Destroy(col.gameObject);
			
			Destroy(this.gameObject);
			// Destroy is deferred to the end of the frame, so the target's position is still
			// readable here.
			Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);
			
			

	   }
		
	if(col.gameObject.tag=="ball")
		{
	       Debug.Log ("Die ball!");

	       Debug.Log("collide");
		   GameObject.Find("score").SendMessage("addScore",SendMessageOptions.DontRequireReceiver);
		   hands.GetComponent<charactershuri>().hitted=false;
		   Destroy(col.gameObject);
		   Destroy(this.gameObject);
		   Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);

		
		}
		
		
		
	if(col.gameObject.tag=="bananaClone")
		{
	       
	        Debug.Log ("Die ball!");

	       Debug.Log("collide");
		   GameObject.Find("score").SendMessage("addScore1",SendMessageOptions.DontRequireReceiver);
		   hands.GetComponent<charactershuri>().hitted=false;
		   Destroy(col.gameObject);
		   Destroy(this.gameObject);
		   Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);

      	}
		
	if(col.gameObject.tag=="PeachClone")
		{
	       
	        Debug.Log ("Die ball!");

	       Debug.Log("collide");
		   GameObject.Find("score").SendMessage("addScore2",SendMessageOptions.DontRequireReceiver);
		   hands.GetComponent<charactershuri>().hitted=false;
		   Destroy(col.gameObject);
		   Destroy(this.gameObject);
		   Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);

      	}

	  }

 
      }
