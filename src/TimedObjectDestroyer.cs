/*
 * Destroys its GameObject lifeTime seconds after Start runs.
 */
using UnityEngine;

public class TimedObjectDestroyer : MonoBehaviour
{
	public float lifeTime = 10;
	
	void Start ()
	{
		Destroy (gameObject,lifeTime);
	}
}
