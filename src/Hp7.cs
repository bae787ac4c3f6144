using UnityEngine;

public class Hp7 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Eighth heart; destroyed once hp falls to seven or below.
		if (player.hp <= 7 || player.hp <= 7)
		{
			Destroy(gameObject);
		}

	}
}
