using UnityEngine;
using UnityEngine.UI;
public class Time : MonoBehaviour {
	private float time;
	// Use this for initialization
	void Start () {

		GetComponent<Text>().text = ((int)time).ToString();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Adds 0.02 per frame, not per second, and the display caps at 999.
		time +=0.02f;
		if (time > 999) 
		{
			time = 999;
		}
				GetComponent<Text> ().text = ((int)time).ToString ();
	}
}
