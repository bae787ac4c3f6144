using UnityEngine;

public class BulletNumber1 : MonoBehaviour {

	public Player player;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Second ammo icon; destroyed at one or fewer shots left, never restored.
		if (player.bulletNumber <= 1 || player.bulletNumber <= 1)
		{
			Destroy(gameObject);
		}
		
	}
}
