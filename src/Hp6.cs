using UnityEngine;

public class Hp6 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Seventh heart; destroyed once hp falls to six or below.
		if (player.hp <= 6 || player.hp <= 6)
		{
			Destroy(gameObject);
		}

	}
}
