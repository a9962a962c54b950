using UnityEngine;

/// <summary>
/// Counts the pumpkins ("pump") and balls that reach this trigger. The collider must be set as a
/// trigger.
/// </summary>
public class missed : MonoBehaviour {
public int counter;
	// Use this for initialization
	void Start () {
		
		
		counter = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}

	void OnTriggerEnter (Collider col){
		
		if ( col.gameObject.tag == "pump" || col.gameObject.tag == "ball" )
			counter++;



	}
}
