/*
 * Spawns its enemy prefab at its own position on a repeating timer. Every 15 seconds it cancels
 * that timer, shortens its interval by changeRate down to a 0.2-second floor, and restarts it.
 */
using UnityEngine;

[System.Serializable]
public class SpawnPoint_beh : MonoBehaviour
{
	public float spawnInterval;
	public GameObject spawnObj;
	public float changeRate;
	
	private int spawnIntervalInterval;
	private bool spawning;
	
	public SpawnPoint_beh()
	{
		changeRate = 0.05f;
		spawnIntervalInterval = 15;
	}

	public virtual void Awake ()
	{
		InvokeRepeating("SpawnRater", 0, spawnIntervalInterval);
	}

	public virtual void  SpawnObject (){
		Instantiate(spawnObj, transform.position, Quaternion.identity);
	}
	
	public virtual void  SpawnRater (){
		StopSpawner();
		
		// For example, an interval of 1.0 with changeRate 0.05 reaches 0.5 after ten calls, the
		// first made at start-up.
		spawnInterval -= changeRate;
		if(spawnInterval < 0.2f) 
			spawnInterval = 0.2f;
		
		StartSpawner();
	}
	
	public virtual void  StartSpawner (){
		InvokeRepeating("SpawnObject", 0, spawnInterval);
		spawning = true;
	}
	
	public virtual void  StopSpawner (){
		CancelInvoke("SpawnObject");
		spawning = false;
	}
	
	public virtual void  SetSpawnObj ( GameObject obj  ){
		StopSpawner();
		spawnObj = obj;
		StartSpawner();
	}
	
	public virtual void  Main (){}
}
