/*
 * Sets up the chosen level when the scene starts, then runs its countdown. Start reads the level
 * number that Main_Menu.Select_Level saved under "Levels". It activates the matching L object,
 * places the Bus on the matching RL marker and sets the time limit. Update subtracts frame time
 * and shows the whole seconds left. At zero it shows the fail panel, nearly stops game time and
 * disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

namespace SWS
{
	public class Level_Manager : MonoBehaviour 
	{
		/// <summary>
		/// Given the position and rotation of the RL marker for the chosen level.
		/// </summary>
		public GameObject Bus;
		public GameObject FailPenal;
		/// <summary>
		/// L1 to L20 are the per-level objects. Only the one matching the saved level is activated
		/// here; the rest keep the state set in the scene.
		/// </summary>
		public  GameObject L1;
		public GameObject L2;
		public GameObject L3;
		public GameObject L4;
		public GameObject L5;
		public GameObject L6;
		public GameObject L7;
		public GameObject L8;
		public GameObject L9;
		public GameObject L10;
		public GameObject L11;
		public GameObject L12;
		public GameObject L13;
		public GameObject L14;
		public GameObject L15;
		public GameObject L16;
		public GameObject L17;
		public GameObject L18;
		public GameObject L19;
		public GameObject L20;

		/// <summary>
		/// RL1 to RL20 are read only for their transforms, as the bus's starting pose for each
		/// level.
		/// </summary>
		public GameObject RL1;
		public GameObject RL2;
		public GameObject RL3;
		public GameObject RL4;
		public GameObject RL5;
		public GameObject RL6;
		public GameObject RL7;
		public GameObject RL8;
		public GameObject RL9;
		public GameObject RL10;
		public GameObject RL11;
		public GameObject RL12;
		public GameObject RL13;
		public GameObject RL14;
		public GameObject RL15;
		public GameObject RL16;
		public GameObject RL17;
		public GameObject RL18;
		public GameObject RL19;
		public GameObject RL20;

		//--------Timing Bariable--------------
		public Text Timertext;
		/// <summary>
		/// Seconds remaining. Start overwrites it for levels 1 to 20. For any other saved value,
		/// the countdown starts from the serialized value.
		/// </summary>
		public float time;

		int level;

		// Use this for initialization
		void Start () 
		{
			// timeScale carries across scene loads, and the fail, pause and complete paths leave
			// it at or near 0, so it is restored before play begins.
			Time.timeScale = 1;

			// GetInt returns 0 for a missing key. That value matches no branch below, so no level
			// object is activated and the bus stays where the scene placed it.
			level = PlayerPrefs.GetInt ("Levels");
			Debug.Log ("a = " + PlayerPrefs.GetInt ("Levels"));
			// Time limits for levels 1 to 20 are 120, 100, 120, 100, 120, 100, 100, 80, 100, 120,
			// 80, 90, 150, 100, 95, 100, 100, 110, 120 and 150 seconds.
			if (level == 1) {

				time = 120;
				L1.SetActive (true);
				Bus.transform.position = RL1.transform.position;
				Bus.transform.rotation = RL1.transform.rotation;
				Debug.Log ("a");
			} else if (level == 2) {

				time = 100;
				L2.SetActive (true);
				Bus.transform.position = RL2.transform.position;
				Bus.transform.rotation = RL2.transform.rotation;

			}
			else if (level == 3) {

				time = 120;
				L3.SetActive (true);
				Bus.transform.position = RL3.transform.position;
				Bus.transform.rotation = RL3.transform.rotation;

			} 
			else if (level == 4) {
				time = 100;
				L4.SetActive (true);
				Bus.transform.position = RL4.transform.position;
				Bus.transform.rotation = RL4.transform.rotation;

			}  
			else if (level == 5) {

				time = 120;
				L5.SetActive (true);
				Bus.transform.position = RL5.transform.position;
				Bus.transform.rotation = RL5.transform.rotation;

			} 
			else if (level == 6) {

				time = 100;
				L6.SetActive (true);
				Bus.transform.position = RL6.transform.position;
				Bus.transform.rotation = RL6.transform.rotation;
				print ("jjbjbjbb");
			} 
			else if (level == 7) {

				time = 100;
				L7.SetActive (true);
				Bus.transform.position = RL7.transform.position;
				Bus.transform.rotation = RL7.transform.rotation;

			} 
			else if (level == 8) {

				time = 80;
				L8.SetActive (true);
				Bus.transform.position = RL8.transform.position;
				Bus.transform.rotation = RL8.transform.rotation;

			}
			else if (level == 9) {

				time = 100;
				L9.SetActive (true);
				Bus.transform.position = RL9.transform.position;
				Bus.transform.rotation = RL9.transform.rotation;
			} 
			else if (level == 10) {

				time = 120;
				L10.SetActive (true);
				Bus.transform.position = RL10.transform.position;
				Bus.transform.rotation = RL10.transform.rotation;
			} 
			else if (level == 11) {

				time = 80;
				L11.SetActive (true);
				Bus.transform.position = RL11.transform.position;
				Bus.transform.rotation = RL11.transform.rotation;
			} 
			else if (level == 12) {
				time = 90;
				L12.SetActive (true);
				Bus.transform.position = RL12.transform.position;
				Bus.transform.rotation = RL12.transform.rotation;

			}  
			else if (level == 13) {

				time = 150;
				L13.SetActive (true);
				Bus.transform.position = RL13.transform.position;
				Bus.transform.rotation = RL13.transform.rotation;

			} 
			else if (level == 14) {

				time = 100;
				L14.SetActive (true);
				Bus.transform.position = RL14.transform.position;
				Bus.transform.rotation = RL14.transform.rotation;

			} 
			else if (level == 15) {

				time = 95;
				L15.SetActive (true);
				Bus.transform.position = RL15.transform.position;
				Bus.transform.rotation = RL15.transform.rotation;

			}
			else if (level == 16) {

				time = 100;
				L16.SetActive (true);
				Bus.transform.position = RL16.transform.position;
				Bus.transform.rotation = RL16.transform.rotation;
				print ("jjbjbjbb");
			} 
			else if (level == 17) {

				time = 100;
				L17.SetActive (true);
				Bus.transform.position = RL17.transform.position;
				Bus.transform.rotation = RL17.transform.rotation;

			} 
			else if (level == 18) {

				time = 110;
				L18.SetActive (true);
				Bus.transform.position = RL18.transform.position;
				Bus.transform.rotation = RL18.transform.rotation;

			} 
			else if (level == 19) {

				time = 120;
				L19.SetActive (true);
				Bus.transform.position = RL19.transform.position;
				Bus.transform.rotation = RL19.transform.rotation;
			} 
			else if (level == 20) {

				time = 150;
				L20.SetActive (true);
				Bus.transform.position = RL20.transform.position;
				Bus.transform.rotation = RL20.transform.rotation;
			}

		}
	
		// Update is called once per frame
		void Update () 
		{

			//---------Timer--------
			time -= Time.deltaTime;
			// The "0" format rounds to a whole number, so 119.6 seconds left is shown as 120.
			Timertext.text = time.ToString("0");
			// On the frame the limit runs out, time usually lands slightly below zero, which is
			// why the test is <= rather than ==.
			if (time <= 0) {
				FailPenal.SetActive (true);
				// The scale is near zero rather than zero, so scaled-time movement nearly stops.
				// Update itself still runs every frame at any timeScale.
				Time.timeScale = 0.00001f;
				AdsScript.RemoveTopRightBanner ();
				AdsScript.ShowAdOnLevelFail ();
				AdsScript.ShowTopRightBanner ();
				AdsScript.ShowBottomRightBanner ();
				// Disabling the component stops Update. Without it, the fail panel and the ad
				// calls would repeat every frame.
				enabled = false;
			}
		}


	}

}
