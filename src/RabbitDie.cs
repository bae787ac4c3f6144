/*
 * Removes its object about one second after physics stepping begins.
 */
using UnityEngine;

public class RabbitDie : MonoBehaviour {

	void FixedUpdate()
	{
		Destroy(gameObject, 1);
	}
}
