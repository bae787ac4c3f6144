using UnityEngine;

public class BulletNumber2 : MonoBehaviour {

	public Player player;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Third ammo icon; destroyed at two or fewer shots left, never restored.
		if (player.bulletNumber <= 2 || player.bulletNumber <= 2)
		{
			Destroy(gameObject);
		}
		
	}
}
