namespace SWS
{
	using UnityEngine;

	public class TyreRotation : MonoBehaviour 
	{


		// Use this for initialization
		void Start () {

		}
		
		// Update is called once per frame
		void Update () {
			if (BreakONBusColision. IsCarStop == false)
			{
				// Turns 5 degrees about the local X axis per frame, so the spin speed follows the
				// frame rate.
				this.transform.Rotate (5, 0, 0);
			}
		}
	}

}
