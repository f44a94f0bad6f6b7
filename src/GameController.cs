/*
 * Process-wide game flags; GameOverMessage ignores its argument and sets IsGameOver.
 */
using UnityEngine;

public class GameController : MonoBehaviour
{
	public static bool IsGameOver;
	public static bool IsGamePaused;

	void GameOverMessage (int value)
	{
		IsGameOver = true;
	}
}
