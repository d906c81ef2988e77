/*
 * Raises the enemy wave as the score passes thresholds. Each frame ScoreCheck either notices a new
 * level or looks up the level for the current score, so a level found in one frame is acted on in
 * the next. Acting on it destroys every tagged spawn point, creates that level's number of new
 * ones and hands them the level's enemy prefab. A coroutine shows the wave banner for about two
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SpawnContoller_beh : MonoBehaviour
{
	public GameObject[] setEnemyTypeList;
	public int[] setScoreLevels;
	public int[] setNumSpawnPoints;
	public float[] setSpawnSpeed;
	public float[] setEnemySpeed;
	public GameObject spawnerPrefab;
	
	
	private GameObject curEnemyPrefab;
	private GameObject[] spawnPointInstanceList;
	private bool doSpawn;
	
	private int thisSpawnLevel;
	private int lastSpawnLevel = -1;
	
	private bool showLevel;
	
	
	public virtual void  Awake (){}
	
	public virtual void  Update (){
		ControlLogic();
		// A new coroutine starts every frame; while the banner flag is set, each one waits two
		// seconds and then clears the flag.
		StartCoroutine(GuiHook());
	}
	
	public virtual void  ControlLogic (){
		ScoreCheck();
		if(doSpawn){
			SetSpawnOptions(thisSpawnLevel);
			RemoveSpawns();
			// setNumSpawnPoints and setEnemyTypeList are indexed by the level, so they need an
			// entry for every index of setScoreLevels.
			CreateSpawns(setNumSpawnPoints[thisSpawnLevel]);
			
			doSpawn = false;
		}
	}
	
	public virtual void  ScoreCheck (){
		// This is true on the first frame (0 > -1), so wave 1 spawns at once.
		if(thisSpawnLevel > lastSpawnLevel){
			print("scorecheck: TSL > LSL");
			doSpawn = true;
			lastSpawnLevel = thisSpawnLevel;
			ScoresLives_beh.showLevel = true;
		}
		else{
			// Scans from the last threshold down and keeps the first one the score strictly
			// exceeds. For example, thresholds {0,100,250} with a score of 120 give level 1; if
			// none is exceeded, the level is unchanged.
			for(var i=setScoreLevels.Length-1; i>=0; i--)
			if(Lazer_beh.score > setScoreLevels[i]){
				print("scorecheck: (! TSL > LSL  ) && (score > scorelevel["+i+"])");
				thisSpawnLevel = i;
				break;
			}
		}
	}
	
	public virtual IEnumerator  GuiHook (){
		if(ScoresLives_beh.showLevel){
			ScoresLives_beh.level = thisSpawnLevel+1;
			ScoresLives_beh.showLevel = true;
			yield return new WaitForSeconds(2);
			ScoresLives_beh.showLevel=false;
		}
	}
	
	public virtual void  SetSpawnOptions ( int level  ){
		curEnemyPrefab = setEnemyTypeList[level];
	}
	
	public virtual void  CreateSpawns ( int amount  ){
		for (var i=0; i<amount; i++){
			Instantiate(spawnerPrefab, new Vector3(Random.Range(-18,18),0,Random.Range(-18,18)), Quaternion.identity);
		}
		
		ApplyEnemySpawnType();
	}
	
	public virtual void  ApplyEnemySpawnType (){
		spawnPointInstanceList = GameObject.FindGameObjectsWithTag("SpawnPoint");
		
		for (var i=0; i<spawnPointInstanceList.Length; i++){
			// Each spawn point's SetSpawnObj restarts its spawning with this prefab.
			spawnPointInstanceList[i].SendMessage("SetSpawnObj", curEnemyPrefab);
		}
	}
	
	public virtual void  RemoveSpawns (){
		spawnPointInstanceList = GameObject.FindGameObjectsWithTag("SpawnPoint");
		if(spawnPointInstanceList.Length != 0){
	
			for (var i=0; i<spawnPointInstanceList.Length; i++){
				Destroy(spawnPointInstanceList[i]);
			}
		}
		print("RemovingSpawns");
	}
	
	public virtual void  Main (){}
}
