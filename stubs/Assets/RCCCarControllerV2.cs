// Stand-in for the Realistic Car Controller's car: only whether the player steers it.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool steeringWheelControl = true;
}
