/*
 * Spawns the explosion prefab at this object's pose and removes itself when touched by the player
 * or a bullet.
 */
using UnityEngine;

public class Hit : MonoBehaviour {
	public GameObject explosion;

	void OnCollisionEnter2D(Collision2D col)
	{

		if(col.gameObject.tag == "Player"||col.gameObject.tag == "Bullet")
		{
			Instantiate(explosion, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
