using UnityEngine;

/// <summary>
/// Both methods are empty; attaching this component has no effect.
/// </summary>
public class destShuriTimed : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
