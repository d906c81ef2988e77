/*
 * Plays the scene from Program.BuildScene on the stub clock and checks enemy waves, the spawn-rate
 * speed-up, power-up placement and expiry, and the HUD and game-over buttons. The constructor
 * resets the static game flags and rebuilds the scene, so each test starts from fresh objects.
 * Time.time is never reset, so checks count seconds played rather than clock values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	public GameTests()
	{
		Lazer_beh.score = 0;
		Player_beh.multib = Player_beh.gameOver = false;
		ScoresLives_beh.Invincible = ScoresLives_beh.Multibullets = false;
		Program.BuildScene();
	}

	static bool EnemyAt(string name, GameObject point)
	{
		return GameObject.scene.Any(obj => obj.name == name && obj.transform.position.Equals(point.transform.position));
	}

	[Fact]
	public void WavesFollowTheScore()
	{
		Time.Play(0.1f);
		var wave1 = GameObject.FindGameObjectsWithTag("SpawnPoint");
		Assert.Single(wave1);
		Assert.Contains("Wave 1", GUI.drawn);
		Time.Play(1.8f);
		Assert.Contains("Wave 1", GUI.drawn);
		Assert.True(EnemyAt("Enemy1", wave1[0]));
		Time.Play(0.3f);
		Assert.DoesNotContain("Wave 1", GUI.drawn);

		// Score 100 keeps one point and 101 brings two, so a level needs a score above its
		// threshold in setScoreLevels.
		Lazer_beh.score = 100;
		Time.Play(1);
		Assert.Equal(wave1, GameObject.FindGameObjectsWithTag("SpawnPoint"));
		Lazer_beh.score = 101;
		Time.Play(1);
		var wave2 = GameObject.FindGameObjectsWithTag("SpawnPoint");
		Assert.Equal(2, wave2.Length);
		Assert.All(wave2, point => Assert.True(EnemyAt("Enemy2", point)));
	}

	[Fact]
	public void SpawnPointSpawnsFasterEvery15Seconds()
	{
		Time.Play(0.1f);
		var point = GameObject.FindGameObjectsWithTag("SpawnPoint")[0].GetComponent<SpawnPoint_beh>();
		Assert.Equal(1.95, point.spawnInterval, 3);
		Time.Play(14.8f);
		Assert.Equal(1.95, point.spawnInterval, 3);
		Time.Play(0.3f);
		Assert.Equal(1.9, point.spawnInterval, 3);
		// From 0.22 the next 0.05 step would give 0.17, so staying at 0.2 shows the interval is
		// floored there.
		point.spawnInterval = 0.22f;
		Time.Play(15);
		Assert.Equal(0.2f, point.spawnInterval);
	}

	static GameObject[] PowerUps()
	{
		return GameObject.scene.Where(obj => obj.GetComponent<TimeLimitPowerUp_beh>() != null).ToArray();
	}

	[Fact]
	public void PowerUpsAppearAtRandomPlacesAndExpire()
	{
		for (int frame = 0; frame < 600 && PowerUps().Length == 0; frame++)
			Time.Play(0.1f);
		var powerUp = Assert.Single(PowerUps());
		var position = powerUp.transform.position;
		Assert.InRange(position.x, -19, 18);
		Assert.InRange(position.z, -19, 18);
		// The power-up lasts about seven seconds: still present after 6.9 s, gone by 7.1 s.
		Time.Play(6.9f);
		Assert.Contains(powerUp, GameObject.scene);
		Time.Play(0.2f);
		Assert.DoesNotContain(powerUp, GameObject.scene);

		Player_beh.multib = true;
		Program.BuildScene();
		for (int frame = 0; frame < 6000; frame++)
		{
			Time.Play(0.1f);
			Assert.DoesNotContain(PowerUps(), obj => obj.name == "Multibullets");
		}
	}

	[Fact]
	public void HudShowsScoreLivesBannersAndGameOver()
	{
		Lazer_beh.score = 5;
		Player_beh.lives = 3;
		ScoresLives_beh.Invincible = ScoresLives_beh.Multibullets = true;
		Time.Play(0.1f);
		// With both flags set only INVINCIBLE! is drawn, so it wins over MULTIBULLETS!.
		Assert.Equal(new[]{"Score: 5", "Lives: 3", "INVINCIBLE!"}, GUI.drawn);
		ScoresLives_beh.Invincible = false;
		Time.Play(0.1f);
		Assert.Contains("MULTIBULLETS!", GUI.drawn);

		ScoresLives_beh.Multibullets = false;
		Player_beh.gameOver = true;
		Time.Play(2.1f);
		Assert.Contains("Game Over!", GUI.drawn);
		// The stub button returns true once for the named text and then clears clicked, so each
		// click acts once.
		GUI.clicked = "Retry";
		Time.Play(0.1f);
		Assert.Equal(1, Application.level);
		GUI.clicked = "Menu";
		Time.Play(0.1f);
		Assert.Equal(0, Application.level);
		GUI.clicked = "Quit";
		Time.Play(0.1f);
		Assert.True(Application.quit);
	}
}
