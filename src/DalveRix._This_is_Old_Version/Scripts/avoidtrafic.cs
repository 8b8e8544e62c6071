/*
 * When the player enters this trigger, plays the horn through playhorn1 on the object named "horn"
 * and pauses this car's splineMove. When the player leaves, movement resumes. walk is false while
 * the car is paused and true otherwise.
 */
namespace SWS
{
	using UnityEngine;

	public class avoidtrafic : MonoBehaviour
	{
		public GameObject horn;
		public GameObject car;
		public bool walk;
		// Use this for initialization
		void Start ()
		{
			walk = true;
		}

		// Update is called once per frame
		void Update ()
		{
		}

		public void stop1 ()
		{
			walk = false;
			car.GetComponent<splineMove> ().Pause (0);
		}

		public void play1 ()
		{
			car.GetComponent<splineMove> ().Resume ();
		}


		void OnTriggerEnter (Collider other)
		{

		
				if (other.tag == "Player") {
				horn = GameObject.Find ("horn");
				horn.gameObject.GetComponent<playhorn> ().playhorn1 ();
				stop1 ();
			                        
			}
		}

		void OnTriggerExit (Collider other)
		{
			if (other.tag == "Player") {
				walk = true;
				play1 ();

			}
		} 
	}
}
