/*
 * Shows the game-over text once GameOver has been called, here also by pressing D, and from then
 * on Space loads the stage select scene.
 */
using UnityEngine;
using UnityEngine.UI;
public class DeathTrigger : MonoBehaviour {

	public Text gameOverText;

	private bool gameOver;
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.D)) {
			GameOver ();
		}
		
		if (gameOver) {
			gameOverText.enabled = true;
			
			if (Input.GetKeyDown(KeyCode.Space)) {
				Application.LoadLevel("stage_select_scene");
			}
		}
	}
	
	public void GameOver() {
		gameOver = true;
	}
}
