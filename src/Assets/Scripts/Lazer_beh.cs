/*
 * Keeps the score in one static field that all code shares.
 */
using UnityEngine;

[System.Serializable]
public class Lazer_beh : MonoBehaviour
{
	public static int score;
}
