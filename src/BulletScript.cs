/*
 * Launches the bullet horizontally at 20 times the player's x scale, mirrors its sprite to match,
 * and removes it after three seconds or on hitting either enemy tag.
 */
using UnityEngine;
public class BulletScript : MonoBehaviour {
	GameObject player;
	float speed=20;

	void Start()
	{
		player = GameObject.FindWithTag("Player");
		GetComponent<Rigidbody2D>().velocity = new Vector2(speed * player.transform.localScale.x, GetComponent<Rigidbody2D>().velocity.y);
		Vector2 tsca = transform.localScale;
		tsca.x = player.transform.localScale.x;
		transform.localScale = tsca;
		Destroy(gameObject, 3);

	}
	void OnCollisionEnter2D(Collision2D col)
	{

		if(col.gameObject.tag == "Enemy")
		{
			Destroy(gameObject);
		}
		if (col.gameObject.tag == "EnemyBear")
		{
			Destroy(gameObject);
		}
	}
}
