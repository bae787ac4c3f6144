using UnityEngine;

public class Stage2Retry : MonoBehaviour {

	public Player player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (! player.gameClear) {
			// Before clearing, X or button 6 restarts Stage2.
			if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.JoystickButton6))
			{
				Application.LoadLevel("Stage2");
			}
		}

		if (player.gameClear)
		{
			// After the final stage clears, Title loads six seconds later.
			Invoke ("CallTitle",6.0f);//遅らせて次の画面に行く
		}
	}
	void CallTitle()
	{
		Application.LoadLevel("Title");
	}
}
