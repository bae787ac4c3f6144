using UnityEngine;

public class Bird : MonoBehaviour
{
	public float speed = -0.05f;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Moves left a fixed step per frame; the pace depends on frame rate.
		transform.Translate(speed, 0, 0);
		
	}
}
