/*
 * Keeps a camera index and exposes the latest awakened script as Instance.
 */
using UnityEngine;

public class Changecam : MonoBehaviour
{
	public int camIndex;

	private static Changecam instance;

	public static Changecam Instance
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
