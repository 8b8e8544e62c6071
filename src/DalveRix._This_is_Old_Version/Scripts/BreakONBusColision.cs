/*
 * Holds a static flag true while a Player-tagged object stays inside this trigger.
 */
namespace SWS
{
	using UnityEngine;

	public class BreakONBusColision : MonoBehaviour
	{
		public static bool IsCarStop;

		void OnTriggerEnter (Collider other)
		{
			if (other.tag == "Player") {
				IsCarStop = true;
			}
		}

		void OnTriggerExit (Collider other)
		{
			if (other.tag == "Player") {
				IsCarStop = false;
			}
		}
	}
}
