/*
 * Builds a scene by name for Application.Play and for each later level load. Title gets a start
 * button image and the StartButton script with its sound. Both stage names get the same layout,
 * differing only in the stage label and in which game-over and retry scripts are added. The
 * helpers place boxes, make prefabs for the bullet and the explosions, and fill script fields by
 * reflection. Each name passed to Script must be a type in Player's assembly that has a public
 * field named player.
 */
using UnityEngine;
using UnityEngine.UI;

// Unity's part that scene files hold: builds each scene from the game's scripts and fills their fields.
public static class Scenes
{
	/// <summary>
	/// A layer number, not a mask: Stage shifts it into the mask 1 &lt;&lt; 8 = 256 for the
	/// player's groundLayer, and Linecast tests that bit against each box's layer.
	/// </summary>
	public const int GroundLayer = 8;

	public static void Build(string name)
	{
		if (name == "Title")
		{
			new GameObject("StartButton").AddComponent<Image>();
			var title = new GameObject("Title");
			Sound(title, "start");
			title.AddComponent<StartButton>();
		}
		// Any other name builds nothing and leaves an empty scene.
		if (name == "game_play_scene" || name == "Stage2")
			Stage(name == "Stage2");
	}

	// Both stages: a fox, a bird and a bear to meet, a pit over the DeathLine, then the ClearZone.
	static void Stage(bool stage2)
	{
		var player = Box(new GameObject("Player"), 0, 0.5f, 1, 1, "Player");
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<Animator>();
		Sound(player, "shot");
		Sound(player, "clear");
		// The bullet is a prefab, kept out of the scene list, so its own BulletScript never gets
		// Start or Update; only copies made by Instantiate run.
		var bullet = Box(GameObject.Prefab("Bullet"), 0, 0, 0.3f, 0.3f, "Bullet");
		bullet.AddComponent<Rigidbody2D>().gravityScale = 0;
		bullet.AddComponent<BulletScript>();
		var p = player.AddComponent<Player>();
		p.groundLayer = 1 << GroundLayer;
		p.bullet = bullet;
		p.explosion = GameObject.Prefab("RabbitDie");
		p.explosion.AddComponent<RabbitDie>();
		p.clearImage = Hidden("Clear");
		p.score1 = Hidden("score1");
		p.score2 = Hidden("score2");
		p.score3 = Hidden("score3");
		Box(new GameObject("Camera"), 5, 0, 0, 0).AddComponent<PlayerCamera>();

		// The two ground boxes span x from -10 to 50 and from 54 to 100, leaving a gap from 50 to
		// 54 above the DeathLine at y -5.
		Box(new GameObject("Ground"), 20, -0.5f, 60, 1).layer = GroundLayer;
		Box(new GameObject("Ground"), 77, -0.5f, 46, 1).layer = GroundLayer;
		Box(new GameObject("DeathLine"), 50, -5, 200, 1, "DeathLine");
		var fox = Box(new GameObject("Fox"), 10, 1, 1, 2, "Enemy");
		fox.AddComponent<Fox>();
		fox.AddComponent<Hit>().explosion = Die<FoxDie>();
		var bird = Box(new GameObject("Bird"), 20, 1.2f, 1, 1, "Enemy");
		bird.AddComponent<Bird>();
		bird.AddComponent<HitBird>().explosion = Die<BirdDie>();
		var bear = Box(new GameObject("Bear"), 35, 1, 2, 2, "EnemyBear");
		bear.AddComponent<Bear>();
		bear.AddComponent<HitBear>().explosion = Die<BearDie>();
		Box(new GameObject("ClearZone"), 75, 1, 1, 2, "ClearZone");

		// Makes Hp, Hp1 … Hp9 and BulletNumber, BulletNumber1 … BulletNumber4, one object per
		// point, each holding a reference to the player.
		for (int i = 0; i < 10; i++)
			Script("Hp" + (i > 0 ? i : ""), p);
		for (int i = 0; i < 5; i++)
			Script("BulletNumber" + (i > 0 ? i : ""), p);
		Script("ScoreNumber", p).gameObject.AddComponent<Text>();
		new GameObject("Time").AddComponent<Text>().gameObject.AddComponent<Time>();
		var stageText = new GameObject("StageText").AddComponent<Text>();
		stageText.text = stage2 ? "Stage 2" : "Stage 1";
		stageText.gameObject.AddComponent<StageText>().stage1Text = stageText;
		var gameOver = Script(stage2 ? "GameOverStage2" : "GameOver", p);
		// The game-over type is known only by its name here, so its gameOverImage field is set
		// through reflection as well.
		gameOver.GetType().GetField("gameOverImage").SetValue(gameOver, Hidden("GameOverImage"));
		Script(stage2 ? "Stage2Retry" : "Stage1Retry", p);
		var deathText = new GameObject("GameOverText").AddComponent<Text>();
		deathText.enabled = false;
		deathText.text = "Game Over";
		deathText.gameObject.AddComponent<DeathTrigger>().gameOverText = deathText;
	}

	/// <summary>
	/// A width of 0 adds no collider, as for the Camera, which then takes part in neither Linecast
	/// nor collisions.
	/// </summary>
	static GameObject Box(GameObject g, float x, float y, float width, float height, string tag = "Untagged")
	{
		g.transform.position = new Vector3(x, y, 0);
		g.tag = tag;
		if (width > 0)
			g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return g;
	}

	// An enemy's explosion prefab: it flies off with its die script and goes when its animation ends.
	static GameObject Die<T>() where T : Component
	{
		var die = GameObject.Prefab(typeof(T).Name);
		die.AddComponent<Rigidbody2D>();
		die.AddComponent<T>();
		die.AddComponent<Explosion>();
		return die;
	}

	// A script on an object of its own name, its player field filled as a scene file fills it.
	static Component Script(string script, Player player)
	{
		// An unknown name gives a null type here, and the public field player must exist or the
		// next line fails.
		var c = new GameObject(script).AddComponent(typeof(Player).Assembly.GetType(script));
		c.GetType().GetField("player").SetValue(c, player);
		return c;
	}

	static Image Hidden(string name)
	{
		var image = new GameObject(name).AddComponent<Image>();
		image.enabled = false;
		return image;
	}

	static void Sound(GameObject g, string clip)
	{
		g.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
	}
}
