/*
 * Spawns an explosion and removes itself only when hit by a Bullet; player contact leaves it in
 * place.
 */
using UnityEngine;

public class HitBear : MonoBehaviour {
	public GameObject explosion;

	void OnCollisionEnter2D(Collision2D col)
	{

		if (col.gameObject.tag == "Bullet")
		{
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
