using UnityEngine;

public class showcasecam : MonoBehaviour {
	public Transform rotationPoint;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	// Orbits the rotation point around world up at 20 degrees per second; rotationPoint must be
	// assigned.
	transform.RotateAround ( rotationPoint.position,Vector3.up, 20 * Time.deltaTime);
	}
}
