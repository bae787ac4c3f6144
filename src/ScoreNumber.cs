using UnityEngine;
using UnityEngine.UI;
public class ScoreNumber : MonoBehaviour {

	public Player player;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (player.score >= 0)
		{
			// Needs a Text component on this same object.
			GetComponent<Text>().text = player.score.ToString();
		}
	}
}
