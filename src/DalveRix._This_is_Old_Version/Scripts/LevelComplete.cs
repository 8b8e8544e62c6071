using UnityEngine;

public class LevelComplete : MonoBehaviour
{

	public GameObject complete;
	public GameObject car;
	int a;

	// Use this for initialization
	public void start ()
	{

	}

	public void LevelCmplte ()
	{

		a = PlayerPrefs.GetInt ("Levels");
		Debug.Log ("a = " + PlayerPrefs.GetInt ("Levels"));
		if (a == 1) {
			PlayerPrefs.SetInt ("Unlock", 1);
		}
		if (a == 2) {
			PlayerPrefs.SetInt ("Unlock", 2);
		}
		if (a == 3) {
			PlayerPrefs.SetInt ("Unlock", 3);
		}
		if (a == 4) {
			PlayerPrefs.SetInt ("Unlock", 4);
		}
		if (a == 5) {
			PlayerPrefs.SetInt ("Unlock", 5);
		}
		if (a == 6) {
			PlayerPrefs.SetInt ("Unlock", 6);
		}
		if (a == 7) {
			PlayerPrefs.SetInt ("Unlock", 7);
		}
		if (a == 8) {
			PlayerPrefs.SetInt ("Unlock", 8);
		}
		if (a == 9) {
			PlayerPrefs.SetInt ("Unlock", 9);
		}
		if (a == 10) {
			PlayerPrefs.SetInt ("Unlock", 10);
		}




		if (a == 11) {
			PlayerPrefs.SetInt ("Unlock1", 1);
		}
		if (a == 12) {
			PlayerPrefs.SetInt ("Unlock1", 2);
		}
		if (a == 13) {
			PlayerPrefs.SetInt ("Unlock1", 3);
		}
		if (a == 14) {
			PlayerPrefs.SetInt ("Unlock1", 4);
		}
		if (a == 15) {
			PlayerPrefs.SetInt ("Unlock1", 5);
		}
		if (a == 16) {
			PlayerPrefs.SetInt ("Unlock1", 6);
		}
		if (a == 17) {
			PlayerPrefs.SetInt ("Unlock1", 7);
		}
		if (a == 18) {
			PlayerPrefs.SetInt ("Unlock1", 8);
		}
		if (a == 19) {
			PlayerPrefs.SetInt ("Unlock1", 9);
		}
		if (a == 20) {
			PlayerPrefs.SetInt ("Unlock1", 10);
		}
		complete = GameObject.FindGameObjectWithTag ("complete");
		print ("hahaha" + a);
 Time.timeScale = 0;
 complete.transform.localScale=new Vector3(1,1,1);

	 	          
        car.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
		AudioListener.volume = 0;
		AdsScript.RemoveTopRightBanner ();
		AdsScript.ShowAdOnLevelCompleteOrPause ();
		AdsScript.ShowBottomRightBanner ();
		AdsScript.ShowTopRightBanner ();	

	}
}
