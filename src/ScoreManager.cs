using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour
{
	// The coins, kept in PlayerPrefs "totalscore".
	public int totalscore;
	public int score;
	public Text totalslevel;
	public Text Bestscore1;
	public Text Bestscore;

	private static ScoreManager instance;

	public static ScoreManager Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
		totalscore = PlayerPrefs.GetInt ("totalscore");
	}

	/// <summary>
	/// Minutes and seconds as mm:ss, for example 300 gives 05:00.
	/// </summary>
	public string GetTimeString(int seconds)
	{
		return (seconds / 60).ToString ("00") + ":" + (seconds % 60).ToString ("00");
	}
}
