/*
 * Keeps player flags and lives in static fields, shared rather than per instance.
 */
using UnityEngine;

[System.Serializable]
public class Player_beh : MonoBehaviour
{
	public static bool multib;
	public static int lives;
	public static bool gameOver;
}
