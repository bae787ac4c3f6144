using UnityEngine;
//画面左上の残りの弾数を表現するビジュアルが
//プレイヤー変数の残りの残数と同じになればこのゲームオブジェクトが表示されなくなる
public class BulletNumber : MonoBehaviour {

	public Player player;
	// Use this for initialization
	void Start ()
	{
	
	}
	// Update is called once per frame
	void Update ()
	{
		// This icon is removed for good once no shots remain; it never comes back.
		if (player.bulletNumber <= 0 || player.bulletNumber <= 0)
		{
			Destroy(gameObject);
		}
		
	}
}
