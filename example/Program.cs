// Does the Unity editor's part: builds the prefabs and the scene, then plays 30 seconds at each score given on the command line.
using System.Linq;
using UnityEngine;

public class Program
{
	public static void BuildScene()
	{
		// Clearing first lets the tests call BuildScene again and get a fresh scene.
		GameObject.scene.Clear();
		// Objects made with new stay out of GameObject.scene and act as templates for
		// Object.Instantiate.
		var spawnPoint = new GameObject("SpawnPoint");
		spawnPoint.tag = "SpawnPoint";
		spawnPoint.AddComponent<SpawnPoint_beh>().spawnInterval = 2;

		var controller = new GameObject("SpawnController").AddComponent<SpawnContoller_beh>();
		controller.setEnemyTypeList = new GameObject[]{new GameObject("Enemy1"), new GameObject("Enemy2"), new GameObject("Enemy3")};
		controller.setScoreLevels = new int[]{0, 100, 250};
		controller.setNumSpawnPoints = new int[]{1, 2, 3};
		controller.spawnerPrefab = spawnPoint;

		var powerUps = new GameObject("PowerUps").AddComponent<PowerUp_beh>();
		powerUps.spawnPU1 = PowerUp("Invincible");
		powerUps.spawnPU2 = PowerUp("GunSpeed");
		powerUps.spawnPU3 = PowerUp("EnemySlow");
		powerUps.spawnPU4 = PowerUp("Multibullets");

		var hud = new GameObject("HUD").AddComponent<ScoresLives_beh>();
		// Only copies of these three enter the scene and get Awake; fields are copied member by
		// member, so the copies share the arrays and templates set above.
		foreach (var prefab in new MonoBehaviour[]{controller, powerUps, hud})
			Object.Instantiate(prefab.gameObject, new Vector3(), Quaternion.identity);
	}

	static GameObject PowerUp(string name)
	{
		var powerUp = new GameObject(name);
		powerUp.AddComponent<TimeLimitPowerUp_beh>();
		return powerUp;
	}

	public static void Main(string[] args)
	{
		BuildScene();
		foreach (var score in args)
		{
			// A non-numeric argument makes int.Parse throw; the scene and clock carry on from the
			// previous score rather than restarting.
			Lazer_beh.score = int.Parse(score);
			Time.Play(1);
			// GUI.drawn holds what the last frame's OnGUI calls drew.
			System.Console.WriteLine("Score " + score + ", HUD: " + string.Join(" | ", GUI.drawn));
			Time.Play(29);
			System.Console.WriteLine("Scene: " + string.Join(", ", GameObject.scene.GroupBy(obj => obj.name).Select(group => group.Key + " x" + group.Count())));
		}
	}
}
