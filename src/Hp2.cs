using UnityEngine;

public class Hp2 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Third heart; destroyed once hp falls to two or below.
		if (player.hp <= 2 || player.hp <= 2)
		{
			Destroy(gameObject);
		}

	}
}
