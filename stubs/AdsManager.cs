// Stand-in for the ad networks: each call prints which ad it stands for; no ad is shown.
using System;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	private static AdsManager instance;

	public static AdsManager Instance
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

	public void ShowSmartBannerAtBottom() { Console.WriteLine ("ad: smart banner at bottom"); }
	public void ShowBannerAtBottom() { Console.WriteLine ("ad: banner at bottom"); }
	public void HideBanner() { Console.WriteLine ("ad: hide banner"); }
	public void ShowInterstitial() { Console.WriteLine ("ad: interstitial"); }
	public void ShowUnityHeyzappStartapp() { Console.WriteLine ("ad: Unity/Heyzapp/Startapp"); }
	public void ShowUnityAdmobStartapp() { Console.WriteLine ("ad: Unity/Admob/Startapp"); }
	public void ShowHeyzappAmobStartapp() { Console.WriteLine ("ad: Heyzapp/Admob/Startapp"); }
	public void ShowStartappSplash() { Console.WriteLine ("ad: Startapp splash"); }

	/// <summary>
	/// Stands for a rewarded video watched to its end, and hands the reward on: the game-over continue
	/// when GUIManager.isadmrevideo is set, else 300 more to the race score.
	/// </summary>
	public void ShowRewardedUnityStartappAdmob()
	{
		Console.WriteLine ("ad: rewarded video (Unity/Startapp/Admob)");
		if (GUIManager.isadmrevideo) {
			GUIManager.isadmrevideo = false;
			GUIManager.Instance.contin ();
		} else {
			GUIManager.Instance.Scoreads ();
		}
	}
}
