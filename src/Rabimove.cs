using UnityEngine;

namespace SWS
{
	// Moves the rabbit lure; GUIManager sets its speed by the chosen dog.
	public class Rabimove : MonoBehaviour
	{
		public float speed;

		private static Rabimove instance;

		public static Rabimove Instance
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
