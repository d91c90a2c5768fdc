using UnityEngine;

namespace SWS
{
	// Moves the player's dog; GUIManager enables it at the countdown's GO.
	public class Playermove : MonoBehaviour
	{
		public float speed;

		private static Playermove instance;

		public static Playermove Instance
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
}
