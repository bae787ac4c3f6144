/*
 * After the player's hp drops to zero, shows the game-over image and waits for Z or joystick 7 to
 * return to Title, or X or joystick 5 to replay game_play_scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameOver : MonoBehaviour {
	public Player player;
	public Image gameOverImage;
	private bool gameOver;

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update ()
	{
		if (player.hp <= 0) {
			gameOverImage.enabled = true;
		if (Input.GetKeyDown (KeyCode.Z) || Input.GetKeyDown (KeyCode.JoystickButton7)) {
				Application.LoadLevel ("Title");
		}

		if (Input.GetKeyDown (KeyCode.X) || Input.GetKeyDown (KeyCode.JoystickButton5)) {
				Application.LoadLevel ("game_play_scene");
		}
		}
	}
}
