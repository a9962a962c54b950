using UnityEngine;

/// <summary>
/// Throws a star toward the tapped point. Only one star can be in flight until hitted is cleared.
/// </summary>
public class shurikanmoving : MonoBehaviour {
	
	public int counter;
	public GameObject shuri,shurikan;
	public Vector3 target;
	private Vector3 shurikanPos = new Vector3 (0, 5, 0);
	public GameObject explosion;
	
	public float step;
	
	RaycastHit hit;
	public bool hitted,move;
	


	// Use this for initialization
	void Start () 
	{
		hitted = false;
		counter = 0;
		step=10f;
	}

	// Update is called once per frame
	void Update () 
	{

		if (hitted) {

			shurikan_moved ();
		}



		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

		hit = new RaycastHit ();

		// A throw needs a fresh press, no star in flight, and a collider under the pointer.
		if (Input.GetMouseButtonDown (0) && hitted == false && Physics.Raycast (ray, out hit)) {
			target = hit.point;

			Debug.DrawLine (ray.origin, hit.point);

			// The clone starts at this object's position and is moved every frame by
			// shurikan_moved.
			shurikan = Instantiate (shuri, transform.position, transform.rotation) as GameObject;
		
			hitted = true;

			if (hit.collider.tag == "ball") {
		
				counter++;

				if (counter >= 1000) {
					Debug.Log ("Raycast");
				}
			}

			if (hit.collider.tag == "bomb") {
				Instantiate(explosion,transform.position,transform.rotation);
				Debug.Log ("Game over");
			}
			  
	  }




	}


	/// <summary>
	/// MoveTowards starts from the star's own position, so each frame carries it at most 5 units
	/// further toward the target.
	/// </summary>
	void shurikan_moved(){

		
		shurikan.transform.LookAt (target);

		shurikan.transform.position = Vector3.MoveTowards (shurikan.transform.position, target, 5f);
		
		// Orbits the star around this object at 90 degrees per second.
		shurikan.transform.RotateAround (transform.position, transform.up, Time.deltaTime * 90f);

	}
	
	
}
