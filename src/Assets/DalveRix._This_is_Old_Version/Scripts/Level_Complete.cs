/*
 * When the player enters this trigger, the bus snaps to Pick_Position and the passenger object
 * appears. One door object is swapped for the other, the view switches from the driving camera to
 * the passenger camera, the static Move flag is raised and the player's rigidbody is frozen. Ten
 * seconds later the body is unfrozen and the level-complete object is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SWS
{
	public class Level_Complete : MonoBehaviour 
	{
		public static bool Move;
		public GameObject player;
		public GameObject pessenger1;
		public GameObject rccCam;
		public GameObject PessengerCam;
		public GameObject Level_Complete1;
		GameObject Bus; 
		public GameObject Pick_Position;
		public GameObject Door1;
		public GameObject door2;

		// Use this for initialization
		void Start () 
		{
		
		}
	
		// Update is called once per frame
		void Update () 
		{
			// Looked up again every frame, so the trigger moves whichever object carries the
			// "Player" tag at that time.
			Bus = GameObject.FindWithTag ("Player");
		}

		void OnTriggerEnter(Collider col)
		{
			if (col.CompareTag ("Player")) 
			{
				pessenger1.SetActive (true);
				Door1.SetActive (false);
				door2.SetActive (true);

				Bus.transform.position = Pick_Position.transform.position;
				Bus.transform.rotation = Pick_Position.transform.rotation;
				Debug.Log ("Bushdhdhd");



				PessengerCam.SetActive (true);
				rccCam.SetActive (false);
				Move = true;
				Debug.Log ("Move");
				player.transform.GetComponent<Rigidbody> ().isKinematic=true;
				StartCoroutine (Wait ());
			}
		} 

		IEnumerator Wait()
		{
		yield return new WaitForSeconds (10);
				player.transform.GetComponent<Rigidbody> ().isKinematic=false;
			Level_Complete1.SetActive (true);
		}
	}
}
