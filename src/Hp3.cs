using UnityEngine;

public class Hp3 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Fourth heart; destroyed once hp falls to three or below.
		if (player.hp <= 3 || player.hp <= 3)
		{
			Destroy(gameObject);
		}

	}
}
