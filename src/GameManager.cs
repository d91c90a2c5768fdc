/*
 * Holds the game's main state; Awake points the static Instance at the latest GameManager.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public enum MainStates { MENU, LEVELS, GAME, PAUSE, GAMEOVER, LEVELCOMPLETE, HOWTOPLAY, QUIT }

	public MainStates mainstate;

	private static GameManager instance;

	public static GameManager Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}
}
