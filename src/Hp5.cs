using UnityEngine;

public class Hp5 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Sixth heart; destroyed once hp falls to five or below.
		if (player.hp <= 5 || player.hp <= 5)
		{
			Destroy(gameObject);
		}

	}
}
