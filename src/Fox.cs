using UnityEngine;

public class Fox : MonoBehaviour
{
	public float speed = -0.05f;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// A fixed step per frame, so the fox's pace follows frame rate.
		transform.Translate(speed, 0, 0);

	}
}
