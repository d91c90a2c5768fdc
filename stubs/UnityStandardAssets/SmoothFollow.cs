// Stand-in for Standard Assets' follow camera: only enabled is used.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour
	{
	}
}
