using UnityEngine;

public class Hp : MonoBehaviour
{

	public Player player;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Last heart; destroyed at zero hp and never restored.
		if (player.hp <= 0 || player.hp <= 0)
		{
			Destroy(gameObject);
		}
		
	}
}
