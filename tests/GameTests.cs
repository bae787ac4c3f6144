/*
 * Each test loads a scene through Play, which rebuilds it and clears pending timers. It then
 * drives whole frames with Frames or Until and checks positions, counters, UI flags and the loaded
 * level name. A press counts only on a frame where the key was not held the frame before, so
 * presses are single frames followed by a frame with no keys. Destroyed objects compare equal to
 * null while their fields still read, which lets the tests check a removal after the fact.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of the game, through the scenes as the start builds them; the engine's state is
// shared, so the tests stay in this one class, which runs them one at a time.
public class GameTests
{
	/// <summary>
	/// The same keys are held on every frame, so a key given here counts as pressed only on the
	/// first of these frames.
	/// </summary>
	static void Frames(int count, params KeyCode[] held)
	{
		for (int i = 0; i < count; i++)
			Application.Step(held);
	}

	// Runs frames until the object of that name is gone, at most the given count.
	static void Until(string gone, int most)
	{
		// Stops early once the object is gone but does not assert it; callers check afterwards.
		for (int i = 0; i < most && GameObject.Find(gone) != null; i++)
			Application.Step();
	}

	/// <summary>
	/// Gives null for scenes without a Player, such as Title.
	/// </summary>
	static Player Play(string scene)
	{
		Application.Play(Scenes.Build, scene);
		return GameObject.Find("Player")?.GetComponent<Player>();
	}

	[Fact]
	public void TitleBlinksThenStartsTheGameOrQuits()
	{
		Play("Title");
		var button = GameObject.Find("StartButton").GetComponent<Image>();
		Frames(2);
		// Alpha stays 1 for two frames and drops by 0.02 on the third.
		Assert.Equal(1f, button.color.a, 3);
		Frames(1);
		Assert.Equal(0.98f, button.color.a, 3);
		Frames(1, KeyCode.JoystickButton7);
		Assert.Equal(1, GameObject.Find("Title").GetComponent<AudioSource>().plays);
		// The load comes between 96 and 106 frames after the press, about two seconds at 0.02 s a
		// frame.
		Frames(95);
		Assert.Equal("Title", Application.loadedLevelName);
		Frames(10);
		Assert.Equal("game_play_scene", Application.loadedLevelName);
		Play("Title");
		Frames(1, KeyCode.Escape);
		Assert.False(Application.isPlaying);
	}

	[Fact]
	public void PlayerRunsDashesAndJumpsOnlyFromTheGround()
	{
		var player = Play("game_play_scene").transform;
		var camera = GameObject.Find("Camera").transform;
		Frames(10);
		// Walking moves 0.15 a frame (1.5 over 10 frames), and holding RightArrow moves 0.35 a
		// frame (3.5 over the next 10). The camera ends 5 ahead of the player.
		Assert.Equal(1.5f, player.position.x, 3);
		Frames(10, KeyCode.RightArrow);
		Assert.Equal(5f, player.position.x, 3);
		Assert.Contains("Dash", player.GetComponent<Animator>().triggers);
		Assert.Equal(10f, camera.position.x, 3);
		var body = player.GetComponent<Rigidbody2D>();
		Frames(1, KeyCode.UpArrow);
		Assert.Equal(16f, body.velocity.y, 3);
		Frames(5);
		Frames(1, KeyCode.JoystickButton0);
		// After the jump sets 16, six physics steps each take 9.81 × 0.02 = 0.196, giving 14.82. A
		// second jump in the air would have reset it to 16.
		Assert.InRange(body.velocity.y, 14f, 15f);
		Frames(1, KeyCode.Escape);
		Assert.False(Application.isPlaying);
		Play("game_play_scene").speed = 0.3f;
		Frames(10);
		Assert.Equal(3f, GameObject.Find("Player").transform.position.x, 3);
	}

	[Fact]
	public void ShotsFlyHitEnemiesAndRunOut()
	{
		var player = Play("game_play_scene");
		player.transform.localScale = new Vector3(-1, 1, 1);
		Frames(1, KeyCode.Z);
		var bullet = GameObject.Find("Bullet(Clone)").transform;
		Assert.Equal(player.transform.position.x + 0.8f, bullet.position.x, 3);
		Assert.Equal(player.transform.position.y + 0.8f, bullet.position.y, 3);
		Assert.Equal(4, player.bulletNumber);
		Assert.Equal(1, player.GetComponents<AudioSource>()[0].plays);
		Assert.Contains("Shot", player.GetComponent<Animator>().triggers);
		// The counter objects above the bullet count are removed, so after one shot BulletNumber4
		// goes first.
		Assert.Null(GameObject.Find("BulletNumber4"));
		Assert.NotNull(GameObject.Find("BulletNumber3"));
		Frames(1);
		Assert.Equal(-20f, bullet.GetComponent<Rigidbody2D>().velocity.x);
		player.transform.localScale = new Vector3(1, 1, 1);
		Frames(1, KeyCode.Z);
		Frames(30);
		Assert.Null(GameObject.Find("Fox"));
		Assert.Single(Object.FindObjectsOfType<BulletScript>());
		Frames(118);
		Assert.NotNull(GameObject.Find("Bullet(Clone)"));
		Frames(1);
		Assert.Null(GameObject.Find("Bullet(Clone)"));
		// Each press needs a keyless frame after it. Three more shots take the count from 3 to 0,
		// so the shot sound reaches 1 + 1 + 3 = 5, and the press at 0 plays nothing more.
		for (int i = 0; i < 3; i++)
		{
			Frames(1, KeyCode.JoystickButton5);
			Frames(1);
		}
		Assert.Equal(0, player.bulletNumber);
		Assert.Null(GameObject.Find("BulletNumber"));
		Frames(1, KeyCode.Z);
		Assert.Equal(0, player.bulletNumber);
		Assert.Equal(5, player.GetComponents<AudioSource>()[0].plays);
	}

	[Fact]
	public void EnemiesWalkAndLeaveTheirExplosions()
	{
		Play("game_play_scene");
		var fox = GameObject.Find("Fox").transform;
		var bird = GameObject.Find("Bird").transform;
		var bear = GameObject.Find("Bear").transform;
		Frames(10);
		// Each enemy walks 0.05 a frame to the left: 10 to 9.5 over 10 frames.
		Assert.Equal(9.5f, fox.position.x, 3);
		Assert.Equal(19.5f, bird.position.x, 3);
		Assert.Equal(34.5f, bear.position.x, 3);
		Frames(1, KeyCode.Z);
		var x = 0f;
		for (int i = 0; i < 30 && fox != null; i++)
		{
			x = fox.position.x;
			Frames(1);
		}
		var foxDie = GameObject.Find("FoxDie(Clone)");
		// The explosion starts at the fox's last place and moves at -10 on the next frame.
		Assert.Equal(x, foxDie.transform.position.x);
		Frames(1);
		Assert.Equal(-10f, foxDie.GetComponent<Rigidbody2D>().velocity.x);
		foxDie.SendMessage("OnAnimationFinish");
		// The removal asked for by OnAnimationFinish runs at the end of the following frame.
		Frames(1);
		Assert.True(foxDie == null);
		Until("Bird", 100);
		Assert.NotNull(GameObject.Find("BirdDie(Clone)"));
		Frames(1, KeyCode.Z);
		Until("Bear", 60);
		var bearDie = GameObject.Find("BearDie(Clone)");
		// The bear's explosion outlives 250 more frames and goes on the next one.
		Frames(250);
		Assert.True(bearDie != null);
		Frames(1);
		Assert.True(bearDie == null);
	}

	[Fact]
	public void EnemiesCostHpAndGiveScoreUntilThePlayerDies()
	{
		var player = Play("game_play_scene");
		Until("Fox", 60);
		// Meeting the fox costs 1 hp and gives 1 score, and Hp9 goes with that point.
		Assert.Equal((9, 1), (player.hp, player.score));
		Assert.Null(GameObject.Find("Hp9"));
		Assert.NotNull(GameObject.Find("Hp8"));
		Assert.Equal("1", GameObject.Find("ScoreNumber").GetComponent<Text>().text);
		Until("Player", 200);
		Assert.Equal((-2, 0), (player.hp, player.score));
		Assert.NotNull(GameObject.Find("Bear"));
		Frames(1);
		var rabbitDie = GameObject.Find("RabbitDie(Clone)");
		// The player's explosion is still there 49 frames after it appears and gone 2 frames
		// later.
		Frames(49);
		Assert.True(rabbitDie != null);
		Frames(2);
		Assert.True(rabbitDie == null);

		player = Play("game_play_scene");
		player.hp = 1;
		var camera = GameObject.Find("Camera").transform;
		Until("Player", 60);
		Assert.Equal(0, player.score);
		Assert.NotNull(GameObject.Find("RabbitDie(Clone)"));
		// Once the player is gone, the camera no longer follows.
		var x = camera.position.x;
		Frames(10);
		Assert.Equal(x, camera.position.x);

		player = Play("game_play_scene");
		player.score = 3;
		// At x 52 the player stands over the gap between the grounds and falls. Hp and score drop
		// to 0 and Hp goes, but the player object is kept.
		player.transform.position = new Vector3(52, 0.5f, 0);
		Frames(60);
		Assert.Equal((0, 0), (player.hp, player.score));
		Assert.True(player != null);
		Assert.Null(GameObject.Find("Hp"));
	}

	[Fact]
	public void ClearingShowsStarsAndMovesOnToTheNextStage()
	{
		var player = Play("game_play_scene");
		player.score = 5;
		// The ClearZone is at x 75. A score of 5 lights score2 but not score3, and the clear sound
		// is the second AudioSource because Stage adds shot before clear.
		player.transform.position = new Vector3(72, 0.5f, 0);
		Frames(20);
		Assert.True(player.gameClear);
		Assert.True(GameObject.Find("Clear").GetComponent<Image>().enabled);
		Assert.True(GameObject.Find("score2").GetComponent<Image>().enabled);
		Assert.False(GameObject.Find("score3").GetComponent<Image>().enabled);
		Assert.Equal(1, player.GetComponents<AudioSource>()[1].plays);
		var x = player.transform.position.x;
		// After the clear, moving, shooting and retrying keys change nothing for 260 frames. The
		// next level loads within the 40 frames after that.
		Frames(1, KeyCode.X, KeyCode.Z, KeyCode.UpArrow);
		Frames(260);
		Assert.Equal(x, player.transform.position.x);
		Assert.Equal(5, player.bulletNumber);
		Assert.True(player != null);
		Frames(40);
		Assert.Equal("Stage2", Application.loadedLevelName);

		player = GameObject.Find("Player").GetComponent<Player>();
		player.transform.position = new Vector3(72, 0.5f, 0);
		Frames(20);
		// During a Stage2 clear the retry button is ignored, and the stage leads on to Title.
		Frames(1, KeyCode.JoystickButton6);
		Frames(260);
		Assert.Equal("Stage2", Application.loadedLevelName);
		Assert.True(player != null);
		Frames(40);
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void RetryReloadsTheStageBeforeTheClear()
	{
		var player = Play("game_play_scene");
		Frames(5);
		Frames(1, KeyCode.X);
		Assert.Equal("game_play_scene", Application.loadedLevelName);
		Assert.True(player == null);
		player = Play("Stage2");
		Frames(5);
		Frames(1, KeyCode.JoystickButton6);
		Assert.Equal("Stage2", Application.loadedLevelName);
		Assert.True(player == null);
	}

	[Fact]
	public void GameOverShowsAndLeadsToTitleOrARetry()
	{
		// Each entry gives the scene, the key pressed on the game-over screen and the level that
		// key should load.
		foreach (var (scene, key, next) in new[] { ("game_play_scene", KeyCode.Z, "Title"), ("game_play_scene", KeyCode.JoystickButton5, "game_play_scene"),
			("Stage2", KeyCode.JoystickButton7, "Title"), ("Stage2", KeyCode.JoystickButton5, "Stage2") })
		{
			var player = Play(scene);
			player.hp = 0;
			Frames(1);
			Assert.True(GameObject.Find("GameOverImage").GetComponent<Image>().enabled);
			Frames(1, key);
			Assert.Equal(next, Application.loadedLevelName);
			Assert.True(player == null);
		}
	}

	[Fact]
	public void HudHidesTheStageLabelAndCountsTime()
	{
		Play("game_play_scene");
		var label = GameObject.Find("StageText").GetComponent<Text>();
		Frames(60);
		Assert.True(label.enabled);
		// The label shows for 60 frames and hides on the 61st. By then 61 frames, 1.22 s, show as
		// 1 on the timer.
		Frames(1);
		Assert.False(label.enabled);
		Assert.Equal("1", GameObject.Find("Time").GetComponent<Text>().text);
	}

	[Fact]
	public void DebugKeyShowsGameOverThenSpaceLeaves()
	{
		Play("game_play_scene");
		Frames(1, KeyCode.Space);
		Assert.Equal("game_play_scene", Application.loadedLevelName);
		Frames(1, KeyCode.D);
		Assert.True(GameObject.Find("GameOverText").GetComponent<Text>().enabled);
		// Space alone does nothing until D has shown the Game Over text. It then loads
		// stage_select_scene, a name Build has no case for, so that scene stays empty.
		Frames(1, KeyCode.Space);
		Assert.Equal("stage_select_scene", Application.loadedLevelName);
	}
}
