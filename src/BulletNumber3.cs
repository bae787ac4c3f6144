using UnityEngine;

public class BulletNumber3 : MonoBehaviour {

	public Player player;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Fourth ammo icon; destroyed at three or fewer shots left, never restored.
		if (player.bulletNumber <= 3 || player.bulletNumber <= 3)
		{
			Destroy(gameObject);
		}
		
	}
}
