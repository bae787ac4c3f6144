using UnityEngine;

public class Bear : MonoBehaviour
{
	public float speed = -0.05f;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Negative speed moves left a fixed step each frame, so pace follows frame rate.
		transform.Translate(speed, 0, 0);
		
	}
}
