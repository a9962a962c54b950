using UnityEngine;

/// <summary>
/// The "pump" branch is empty, so collisions have no effect.
/// </summary>
public class incrementpump : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
	}


	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="pump")
			{
			
			}
		
	
		
		
		

	}
}
