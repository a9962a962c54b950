/*
 * Keeps a hit-point total: ChangeHealth adds damage (negative) or healing, caps it at maxHealth,
 * and at zero or below calls Die, which may spawn replacement and explosion objects before
 * destroying this one.
 */
using UnityEngine;

public class Health : MonoBehaviour {

	public float startingHealth = 100;
	private float currentHealth;
	public float maxHealth = 100;
	
	public bool replaceWhenDead;		//replacing with an object
	public GameObject deadReplacement;
	
	public bool makeExplosion;		//exploding an object
	public GameObject explosion;
	
	private bool dead;
	
	// Use this for initialization
	void Start () {
		
		currentHealth = startingHealth;
	}
	
	public void ChangeHealth (float amount) {
		//Adding damage
		currentHealth += amount;
		// The dead flag keeps a further hit from calling Die again before Destroy takes effect.
		if(currentHealth <= 0 && !dead) {	//if this object died
			Die();
		} else if(currentHealth > maxHealth) {
			currentHealth = maxHealth;
		}
	}
	
	public void Die() {
		dead = true;
		if(gameObject.tag!="NotEnemy" && replaceWhenDead) {
			Instantiate(deadReplacement, transform.position, transform.rotation);
		}
		
		if(makeExplosion) {
			Instantiate(explosion, transform.position, transform.rotation);
		}
		Destroy(gameObject);
	}
}
