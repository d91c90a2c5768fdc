// Stand-in for the in-app store: it sells nothing; it holds only the store's item buttons.
using UnityEngine;

public class InappPurchases : MonoBehaviour
{
	public GameObject[] inapp;
}
