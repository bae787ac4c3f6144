using UnityEngine;

public class Hp8 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Ninth heart; destroyed once hp falls to eight or below.
		if (player.hp <= 8 || player.hp <= 8)
		{
			Destroy(gameObject);
		}

	}
}
