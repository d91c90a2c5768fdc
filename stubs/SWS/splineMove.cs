// Stand-in for the Simple Waypoint System asset's spline mover (the horse's and the tiger's): only enabled is used.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
	}
}
