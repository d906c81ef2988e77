/*
 * Removes its own game object seven seconds after Awake starts the timer coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TimeLimitPowerUp_beh : MonoBehaviour
{
	public virtual void Awake ()
	{
		StartCoroutine(TimeLimit());
	}
	public virtual IEnumerator  TimeLimit (){
		yield return new WaitForSeconds(7); 
		Destroy(gameObject);
	}
	
	public virtual void  Main (){}
}
