using UnityEngine;

public class Stage1Retry : MonoBehaviour
{
	public Player player;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (! player.gameClear) {
			// Retry works only before clearing; X or button 6 reloads stage one.
			if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.JoystickButton6))
			{
				Application.LoadLevel("game_play_scene");
			}
		}

		if (player.gameClear) {
			// After clearing, Stage2 loads six seconds later, leaving the result screen visible.
			Invoke ("CallStage2",6.0f);//遅らせて次の画面に行く
		}
	}

	void CallStage2()
	{
		Application.LoadLevel("Stage2");
	}
}
