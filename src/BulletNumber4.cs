using UnityEngine;

public class BulletNumber4 : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		// Fifth ammo icon; with the default five shots it goes after the first shot.
		if (player.bulletNumber <= 4 || player.bulletNumber <= 4)
		{
			Destroy(gameObject);
		}

	}
}
