using UnityEngine;

public class destroyTimed : MonoBehaviour {
	public float destroyTime = 10F;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, but the earliest scheduled destroy removes the object destroyTime
		// seconds (10 by default) after its first update.
		Destroy(this.gameObject, destroyTime); 
	}
}
