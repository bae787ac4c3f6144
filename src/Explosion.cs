/*
 * Destroys its own object once OnAnimationFinish is called on it.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {

	void OnAnimationFinish()
	{
		Destroy(gameObject);
	}

}
