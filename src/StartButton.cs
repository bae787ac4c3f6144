/*
 * Makes the StartButton image blink by stepping its alpha each frame, plays the start sound and
 * loads game_play_scene two seconds after Space or joystick 7, and quits on Escape.
 */
using UnityEngine;
using UnityEngine.UI;
public class StartButton : MonoBehaviour {
	private float _Step = 0.02f;
	private float _Step2 = 0.1f;
	private GameObject _Start;
	private AudioSource startSound;

	// Use this for initialization
	void Start () {
		_Start = GameObject.Find ("StartButton");
		AudioSource[] aud = GetComponents<AudioSource> ();
		this.startSound = aud [0];
	}
	
	// Update is called once per frame
	void Update ()
	{
		var alpha = _Start.GetComponent<Image> ().color.a;
	//alphaの値を_Stepずつ増減しアルファ値が0から1の間に収める
		if (alpha < 0 || 1 < alpha) {
			// The step reverses only after alpha has left the 0 to 1 range, so with 0.02 it can
			// reach about 1.02 before it starts falling.
			_Step *= - 1;
		}

	//アルファ値に_Stepを加算する
		_Start.GetComponent<Image> ().color =
			new Color (255, 255, 255, alpha + _Step);
												
		if (Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.JoystickButton7))
		{
			startSound.PlayOneShot (startSound.clip);
			Invoke ("Callgame_play_scene",2.0f);
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit ();
		}

	}
	void Callgame_play_scene()
	{
		Application.LoadLevel("game_play_scene");
	}
}
