/*
 * Runs on a thrown shuriken, which removes itself after 3 seconds. When it hits an object tagged
 * bomb, ball, pump, bananaClone or PeachClone, both objects are destroyed and the object found as
 * "game" is copied at the target's position. Fruit hits play a sound and send a score or count
 * message, while bomb hits add an explosion instead. Each path that removes the shuriken clears
 * hitted on the "hand" object's charactershuri, so another throw can start.
 */
using UnityEngine;
using System.Collections;

public class destroyShuriken : MonoBehaviour {
	public GameObject camera;
	
	
	public GameObject particles;
	public static int counter1;
	public int number;
	public GameObject explosion;
	public GameObject hands;
	public AudioClip fruit;
	public AudioSource audio;
	float timer = 3f;
	void Start () {
		// counter1 is static, so each new shuriken's Start sets the one shared value back to 6.
		counter1 = 6;
		number = 0;
	} 
	/// <summary>
	/// Awake runs before Start, so these name lookups are done before Update or a collision uses
	/// hands.
	/// </summary>
	void Awake() {
		camera = GameObject.Find("Camera");
		particles = GameObject.Find ("game");
		hands = GameObject.Find ("hand");
	}
	void Update () {
		timer -= Time.deltaTime;
		if(timer <= 0){
			Destroy(this.gameObject);
			// Destroy only takes effect at the end of the frame, so this line still runs.
			hands.GetComponent<charactershuri>().hitted = false;
		}
	}//update
	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "bomb"){
			Debug.Log("paused");
			Debug.Log ("collide");
			Instantiate(explosion,transform.position,transform.rotation);
			hands.GetComponent<charactershuri>().hitted = false;
			Destroy(col.gameObject);
			Destroy(gameObject);
			// col.gameObject can still be read here because Destroy is deferred to the end of the
			// frame.
			Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);
		}
		if(col.gameObject.tag == "ball"){
			audio.PlayOneShot(fruit);
			Debug.Log("Die ball!");	
			Debug.Log ("collide");
			hands.GetComponent<charactershuri>().hitted = false;
			
			Destroy(col.gameObject);
			Destroy(gameObject);
			
			Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);
			// DontRequireReceiver ignores a missing method. In currentScore, addScore, addScore1
			// and addScore2 add 1, 5 and 10, for ball, bananaClone and PeachClone.
			GameObject.Find("timer").SendMessage("addScore", SendMessageOptions.DontRequireReceiver);
		}
		if(col.gameObject.tag == "pump"){
			audio.PlayOneShot(fruit);
			Debug.Log("Die ball!");	
			Debug.Log ("collide");
			hands.GetComponent<charactershuri>().hitted = false;
			
			Destroy(col.gameObject);
			Destroy(gameObject);
			
			Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);
			// A pump hit sends increment to the object named "pump" and adds no score.
			GameObject.Find("pump").SendMessage("increment", SendMessageOptions.DontRequireReceiver);
		}
		if(col.gameObject.tag == "bananaClone"){
			audio.PlayOneShot(fruit);
			Debug.Log("Die ball!");	
			Debug.Log ("collide");
			hands.GetComponent<charactershuri>().hitted = false;
			Destroy(col.gameObject);
			Destroy(gameObject);
			
			Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);
			GameObject.Find("timer").SendMessage("addScore1", SendMessageOptions.DontRequireReceiver);
		}
		if(col.gameObject.tag == "PeachClone"){
			audio.PlayOneShot(fruit);
			Debug.Log("Die ball!");	
			Debug.Log ("collide");
			hands.GetComponent<charactershuri>().hitted = false;	
			Destroy(col.gameObject);
			Destroy(gameObject);
			
			Instantiate(particles,col.gameObject.transform.position,Quaternion.identity);
			GameObject.Find("timer").SendMessage("addScore2", SendMessageOptions.DontRequireReceiver);
		}
	}//OnCollisionEnter ends
	
	IEnumerator Example() {
		//2 secs delay
		
		yield return new WaitForSeconds(2);
	}
	
} 	
