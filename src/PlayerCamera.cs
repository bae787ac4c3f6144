using UnityEngine;

public class PlayerCamera : MonoBehaviour {

	Transform player;
	float offsetX;
	// Use this for initialization
	void Start () {
		GameObject go = GameObject.FindGameObjectWithTag("Player");
		player = go.transform;
		// Keeps the starting x gap; only x follows, while y and z stay fixed.
		offsetX = transform.position.x - player.position.x;
			
	}
	
	// Update is called once per frame
	void Update () {
		// Once the player is destroyed, the camera stops where it is.
		if (player != null)
		{
			Vector3 vPos = transform.position;
			vPos.x = player.position.x + offsetX;
			transform.position = vPos;
		}
	}
}
