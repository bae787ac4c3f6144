using UnityEngine;

public class Hp1 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Destroyed at one hp or less; a bear's ten damage removes every heart at once.
		if (player.hp <= 1 || player.hp <= 1)
		{
			Destroy(gameObject);
		}

	}
}
