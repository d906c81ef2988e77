/*
 * Draws the score and lives counters on every GUI pass, then at most one centre banner chosen by
 * an if/else chain over static flags set by other scripts. The game-over text and buttons appear
 * only when no power-up or wave banner flag is set.
 */
using UnityEngine;

[System.Serializable]
public class ScoresLives_beh : MonoBehaviour
{
	public GUIStyle guiStyle;
	/// <summary>
	/// Shared static flags: while an earlier flag in the OnGUI chain is set, every later banner is
	/// hidden.
	/// </summary>
	public static bool Invincible;
	public static bool GunSpeed;
	public static bool EnemySlow;
	public static bool Multibullets;
	public static int level;
	public static bool showLevel;
	
	public virtual void OnGUI()
	{
		GUI.Box(new Rect(Screen.width / 2 - 35, 25, 100, 20), "Score: " + Lazer_beh.score);
		GUI.Box(new Rect(Screen.width / 2 - 35, 45, 100, 20), "Lives: " + Player_beh.lives);

		if(Invincible)
			GUI.Box(new Rect(Screen.width / 2 - 55, Screen.height / 2 - 150, 300, 100), "INVINCIBLE!", guiStyle);
		else if(GunSpeed)	
			GUI.Box(new Rect(Screen.width / 2 - 55, Screen.height / 2 - 150, 300, 100), "FIRE RATE INCREASED!", guiStyle);
		else if(EnemySlow)
			GUI.Box(new Rect(Screen.width / 2 - 55, Screen.height / 2 - 150, 300, 100), "ENEMIES SLOWED!", guiStyle);
		else if(Multibullets)
			GUI.Box(new Rect(Screen.width / 2 - 55, Screen.height / 2 - 150, 300, 100), "MULTIBULLETS!", guiStyle);
		else if(showLevel)
			GUI.Box(new Rect(Screen.width/2-40, Screen.height/2+170,100,100), "Wave " + level, guiStyle);
		else if(Player_beh.gameOver){
			GUI.Box(new Rect(Screen.width / 2 - 55, Screen.height / 2 - 150, 300, 100), "Game Over!", guiStyle);
			// GUI.Button returns true only on the pass where it is clicked; Retry then loads the
			// scene at build index 1 and Menu the scene at index 0.
			if(GUI.Button(new Rect(Screen.width/2 - 50, Screen.height/2 - 110, 100, 30), "Retry"))
				Application.LoadLevel(1);
			if(GUI.Button(new Rect(Screen.width/2 - 50, Screen.height/2 - 80, 100, 30), "Menu"))
				Application.LoadLevel(0);
			if(GUI.Button(new Rect(Screen.width/2 - 50, Screen.height/2 - 50, 100, 30), "Quit"))
				Application.Quit();
		}
	
	}
	
	public virtual void  Main (){}
}
