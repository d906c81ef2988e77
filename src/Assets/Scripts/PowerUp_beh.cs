/*
 * Spawns one random power-up prefab at a random floor spot every 15 to 60 seconds, and keeps
 * repeating because each finished spawn calls Awake, which starts the coroutine again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PowerUp_beh : MonoBehaviour
{
	public float powerSpInt;
	public GameObject spawnPU1;
	public GameObject spawnPU2;
	public GameObject spawnPU3;
	public GameObject spawnPU4;

	private GameObject[] puList;

	public virtual void  Awake ()
	{
		// The coroutine runs only up to its first wait here, so puList is filled before any entry
		// is read.
		StartCoroutine(SpawnPower());
		puList = new GameObject[]{spawnPU1, spawnPU2, spawnPU3, spawnPU4};
	}
	
	public virtual IEnumerator  SpawnPower (){
		if(Player_beh.multib){
			yield return new WaitForSeconds(Random.Range(15f,60f));
			Vector3 pos = new Vector3(Random.Range(-19,19),0,Random.Range(-19,19));       
	  		// Integer Random.Range excludes its upper bound, so while multib is set only the first
	  		// three prefabs can appear, and each position coordinate runs from -19 to 18.
	  		Instantiate(puList[Random.Range(0,3)],pos,Quaternion.identity); 
	  		Awake();
	  	}
	  		else{
	  			yield return new WaitForSeconds(Random.Range(15f,60f));
					Vector3 pos1 = new Vector3(Random.Range(-19,19),0,Random.Range(-19,19));       
	  		 	Instantiate(puList[Random.Range(0,puList.Length)],pos1,Quaternion.identity); 
	  		 	Awake();
  		}
  		yield return null;
	}
	
	public virtual void  Main (){}
}
