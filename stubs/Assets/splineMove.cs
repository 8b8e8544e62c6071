// Stand-in for the Simple Waypoint System's path walker: being enabled is its start; it keeps whether it is paused.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public bool paused;

		/// <summary>
		/// The time is ignored; the waypoint system's splineMove resumes by itself once a time
		/// above zero passes.
		/// </summary>
		public void Pause (float seconds)
		{
			paused = true;
		}

		public void Resume ()
		{
			paused = false;
		}
	}
}
