using UnityEngine;
/// <summary>
/// Throws one shuriken per click toward the clicked point. While hitted is true, new throws are
/// blocked; destroyShuriken clears it.
/// </summary>
public class charactershuri : MonoBehaviour {
	public int counter;
	public GameObject shuri;
	public GameObject shurikan;
	public GameObject shurikan1;
	public Vector3 target;
	public GameObject explosion;
	Vector3 shurikanPos = new Vector3 (0,5,0);

	public float step;
		RaycastHit hit;
	public bool hitted = false;
	public bool move;
	public GameObject Control;
	public GameObject shr;
	public bool controlactive;
	private Animator anim ;
	// Use this for initialization
	void Start () {
		hitted = false;
		counter = 0;
		step = 10F;
		controlactive = true;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		if(hitted){
			shurikan_moved();
		}

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		hit = new RaycastHit();//Object for storing Raycast Resullt
		if(Input.GetMouseButtonDown(0)){ //If clicked with left clicker
			
			anim.SetBool ("fire",true);
			
			//Checks that whether the ray has hitted any object or not
			if(hitted == false && Physics.Raycast(ray,out hit)){ //Create ray from camera in direction to mouse position
				target = hit.point; //Point to which shuriken has to target
				Debug.DrawLine(ray.origin, hit.point);	//draws ray from camera to clicked point
				// Point must be assigned. The shuriken spawns there with this object's rotation.
				shurikan = Instantiate (shuri, Point.transform.position, transform.rotation)as GameObject;
				hitted = true;
			}
			
		}
	}
	
	//for moving the shuriken towards the target
	void shurikan_moved(){
		
		shurikan.transform.LookAt (target);
		shurikan.transform.Translate (shurikan.transform.forward * 10f*Time.deltaTime, Space.World);
		// Each frame the shuriken also swings 90 degrees per second about the thrower's up axis,
		// bending its path.
		shurikan.transform.RotateAround (transform.position, transform.up, Time.deltaTime * 90f);
	}
	public GameObject Point;
	void moved(){
		Control.SetActive (false);
		
		
	}
	/// <summary>
	/// Clears the fire flag set on click and shows Control again.
	/// </summary>
	void back(){
		anim.SetBool ("fire",false);
		Control.SetActive (true);
		
	}
}
