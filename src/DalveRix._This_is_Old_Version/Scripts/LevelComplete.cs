/*
 * Finishes a level when LevelCmplte is called. It saves progress based on the current "Levels"
 * number, then freezes time and reveals the object tagged "complete". It also turns off
 * steering-wheel input, mutes audio and makes ad calls. Levels 1 to 10 store 1 to 10 under
 * "Unlock", and levels 11 to 20 store 1 to 10 under "Unlock1", so finishing level 14 stores 4
 * under "Unlock1".
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour
{

	public GameObject complete;
	public GameObject car;
	int level;

	// Use this for initialization
	public void start ()
	{

	}

	public void LevelCmplte ()
	{

		// A level outside 1 to 20, including the 0 returned for a missing key, writes no progress
		// but still shows the completion screen.
		level = PlayerPrefs.GetInt ("Levels");
		Debug.Log ("a = " + PlayerPrefs.GetInt ("Levels"));
		if (level == 1) {
			PlayerPrefs.SetInt ("Unlock", 1);
		}
		if (level == 2) {
			PlayerPrefs.SetInt ("Unlock", 2);
		}
		if (level == 3) {
			PlayerPrefs.SetInt ("Unlock", 3);
		}
		if (level == 4) {
			PlayerPrefs.SetInt ("Unlock", 4);
		}
		if (level == 5) {
			PlayerPrefs.SetInt ("Unlock", 5);
		}
		if (level == 6) {
			PlayerPrefs.SetInt ("Unlock", 6);
		}
		if (level == 7) {
			PlayerPrefs.SetInt ("Unlock", 7);
		}
		if (level == 8) {
			PlayerPrefs.SetInt ("Unlock", 8);
		}
		if (level == 9) {
			PlayerPrefs.SetInt ("Unlock", 9);
		}
		if (level == 10) {
			PlayerPrefs.SetInt ("Unlock", 10);
		}




		if (level == 11) {
			PlayerPrefs.SetInt ("Unlock1", 1);
		}
		if (level == 12) {
			PlayerPrefs.SetInt ("Unlock1", 2);
		}
		if (level == 13) {
			PlayerPrefs.SetInt ("Unlock1", 3);
		}
		if (level == 14) {
			PlayerPrefs.SetInt ("Unlock1", 4);
		}
		if (level == 15) {
			PlayerPrefs.SetInt ("Unlock1", 5);
		}
		if (level == 16) {
			PlayerPrefs.SetInt ("Unlock1", 6);
		}
		if (level == 17) {
			PlayerPrefs.SetInt ("Unlock1", 7);
		}
		if (level == 18) {
			PlayerPrefs.SetInt ("Unlock1", 8);
		}
		if (level == 19) {
			PlayerPrefs.SetInt ("Unlock1", 9);
		}
		if (level == 20) {
			PlayerPrefs.SetInt ("Unlock1", 10);
		}
		complete = GameObject.FindGameObjectWithTag ("complete");
		print ("hahaha" + level);
 Time.timeScale = 0;
 // FindGameObjectWithTag skips inactive objects, so the "complete" object must already be active.
 // It is revealed by setting its scale to one rather than by activating it.
 complete.transform.localScale=Vector3.one;

	 	          
        car.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		AudioListener.volume = 0;
		AdsScript.RemoveTopRightBanner ();
		AdsScript.ShowAdOnLevelCompleteOrPause ();
		AdsScript.ShowBottomRightBanner ();
		AdsScript.ShowTopRightBanner ();	

	}
}
