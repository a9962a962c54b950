using UnityEngine;

public class counter : MonoBehaviour {
	public int counter2 ;
	public bool yes;
	public bool yes1;
	// Use this for initialization
	void Start () {
		counter2 = 6;
		yes = true;
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	/// <summary>
	/// Each increment message, sent by a pumpkin hit, raises the count that masterObject checks.
	/// </summary>
	void increment(){
		masterObject.counter_mode_01++;
	}
}
