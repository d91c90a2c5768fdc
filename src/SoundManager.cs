using UnityEngine;

public class SoundManager : MonoBehaviour
{
	// 1 while the game's sounds are on.
	public int soundState = 1;
	// [0] level complete, [1] music, [2] race start, [3] countdown.
	public AudioSource[] s1;

	private static SoundManager instance;

	public static SoundManager Instance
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

	public void complete()
	{
		s1 [0].Play ();
	}

	public void startsound()
	{
		s1 [3].Play ();
	}
}
