/*
 * When the player enters, freezes its rigidbody and switches rendering from the "MainCamera"
 * camera to the "dummycam" camera. Starts the "door3" animator, then enables spline movement and
 * animation on each "pickpassangers2" object. It then deactivates itself, so it fires once;
 * StartPick2.picked undoes these steps.
 */
using UnityEngine;

namespace SWS
{
	public class PickPessenger2 : MonoBehaviour 
	{
		public GameObject[] passangers;
		public GameObject dummycam;
		public GameObject maincam;
		public GameObject door;

		// Use this for initialization
		void Start () 
		{
			
		}
		
		// Update is called once per frame
		void Update () 
		{
			
		}

		void OnTriggerEnter(Collider other)
		{
			if(other.tag=="Player")
			{
				other.gameObject.GetComponent<Rigidbody>().isKinematic=true;
				passangers=GameObject.FindGameObjectsWithTag("pickpassangers2");
				maincam=GameObject.FindGameObjectWithTag("MainCamera");
				dummycam=GameObject.FindGameObjectWithTag("dummycam");

				dummycam.GetComponent<Camera>().enabled=true;
				maincam.GetComponent<Camera>().enabled=false;
				door=GameObject.FindGameObjectWithTag("door3");
				door.GetComponent<Animator>().enabled=true;
				foreach (GameObject passanger in passangers)
				{
					passanger.GetComponent<splineMove>().enabled=true;
					passanger.GetComponent<Animator>().enabled=true;
				}

				this.gameObject.SetActive(false);


			}
		}

	}
}
