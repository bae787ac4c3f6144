using UnityEngine;

public class Hp4 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Fifth heart; destroyed once hp falls to four or below.
		if (player.hp <= 4 || player.hp <= 4)
		{
			Destroy(gameObject);
		}

	}
}
