using UnityEngine;

public class Hp9 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// With the default ten hp, the first hit removes this heart.
		if (player.hp <= 9 || player.hp <= 9)
		{
			Destroy(gameObject);
		}

	}
}
