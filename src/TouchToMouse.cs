using UnityEngine;

/// <summary>
/// Sends OnMouseDown to the collider under the screen ray once for each touch that begins this
/// frame.
/// </summary>
public class TouchToMouse : MonoBehaviour 
{
	// Update is called once per frame
	void Update () {
	    // iterate through all the touches
	    foreach (Touch _t in Input.touches)
	    {
	        // get a ray for the touch
	        Ray _r = Camera.main.ScreenPointToRay(_t.position);
	        RaycastHit _h;
	        // if the object was hit, send the OnMouseDown() message..
	        if (Physics.Raycast(_r, out _h) && (_t.phase == TouchPhase.Began))
	        {
	             _h.transform.gameObject.SendMessage("OnMouseDown");
	        }
	    }
	}
}
