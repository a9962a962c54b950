using UnityEngine;

[ExecuteInEditMode]
public class VisualizeJoint : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Editor gizmo: a small red dot at this joint and a line to each direct child.
	/// </summary>
	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawSphere(transform.position, 0.01f);
		foreach(Transform _child in transform)
		{
			Gizmos.DrawLine(transform.position, _child.position);
		}
	}
}
