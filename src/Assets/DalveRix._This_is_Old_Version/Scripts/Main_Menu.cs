/*
 * Drives the main menu panels. Play opens mode selection; Mode1 or Mode2 records the static Mode
 * and opens one of two level lists. Select_Level saves the level under "Levels" and loads the game
 * scene after a one-second loading screen. Start reopens a level list after Game_UI.Next, and
 * Update answers Game_UI.LoadRef by reloading scene 1 behind a loading screen.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;






public class Main_Menu : MonoBehaviour
{
	
	public GameObject MainPannel;
    public GameObject Levels;
	public GameObject Levels2;
	public GameObject loading;
	public GameObject Bus_Penal;
	public GameObject Bus1; 
	public GameObject Bus2;
	public GameObject Mode_Selection;
	public GameObject Quit_penel;
	/// <summary>
	/// Static, so it survives scene loads. When Start reopens a list, 1 selects Levels and 2
	/// selects Levels2.
	/// </summary>
	public static int Mode;
	int i;

	// Use this for initialization
	void Start ()
	{
		AdsScript.RemoveCenterBanner ();
        // Game_UI.Next sets this static to 1 before loading the menu, so the list for the last
        // chosen Mode reopens.
        if (Game_UI.ClickNext == 1 )
        {
            if (Mode ==1 )
            {
                Levels.SetActive(true);
            }
			if (Mode== 2)
			{
				Levels2.SetActive (true);
			}
        }

		AdsScript.ShowBottomRightBanner ();
		AdsScript.ShowTopRightBanner ();
		// The saved flag is cleared right after use, so it reopens Levels once per Next click.
		if (PlayerPrefs.GetInt ("ClickNext") == 1) {
			MainPannel.SetActive (false);
			Levels.SetActive (true);
			PlayerPrefs.SetInt ("ClickNext", 0);
		}
	

		AdsScript.ShowAdmob();

	}


	// Update is called once per frame
	void Update ()
	{
		// Game_UI.Home raises this flag before loading scene 1. Clearing it here keeps the load
		// coroutine from starting again on the next frame.
		if (Game_UI.LoadRef) {

			Load_Active ();
			Game_UI.LoadRef = false;
		}


	}
	
	//----------------MainPannel Butcoin Work------------------------------
	public void Play ()
	{
		MainPannel.SetActive (false);
        Mode_Selection.SetActive(true);
		AdsScript.ShowBottomRightBanner ();
		AdsScript.ShowTopRightBanner ();

	}

	public void Load_Active ()
	{
		loading.SetActive (true);
		// The flag can be raised from a paused or failed game, where timeScale is near 0.
		// WaitForSeconds in Load counts scaled time, so it must be reset first.
		Time.timeScale = 1;
		StartCoroutine (Load ());

	}

	IEnumerator Load ()
	{

		AdsScript.RemoveBottomRightBanner ();
		AdsScript.RemoveTopRightBanner ();


		yield return new WaitForSeconds(3);
		AdsScript.ShowStartApp ();
		AdsScript.ShowCenterNativeAd ();

		Application.LoadLevel (1);
	}

	public void offroad_Back ()
	{
		Mode_Selection.SetActive (true);
		Levels2.SetActive (false);
		AdsScript.ShowStartApp ();

	}



   
	
public void City_Back()
    {
        Mode_Selection.SetActive(true);
        Levels.SetActive(false);
		AdsScript.ShowStartApp ();
    }


	public void Modeselection_Back ()
	{
		Mode_Selection.SetActive (false);
		MainPannel.SetActive (true);

	}

	/// <summary>
	/// Level is the number Level_Manager reads when the game scene starts. timeScale is reset so
	/// the one-second Wait can elapse.
	/// </summary>
	public void Select_Level(int Level)
	{
		PlayerPrefs.SetInt ("Levels", Level);
		Levels.SetActive (false);
		loading.SetActive (true);
		StartCoroutine (Wait ());
		AdsScript.RemoveBottomRightBanner ();
		AdsScript.RemoveTopRightBanner ();
		Time.timeScale = 1;
	}

	IEnumerator Wait ()
	{
		yield return new WaitForSeconds (1f);
		AdsScript.ShowCenterNativeAd ();
		AdsScript.ShowAdmob();
		Application.LoadLevel ("Scene1");
        

	}

	//----------------------Next bus
		public void Next_Bus ()
	{
		// i counts clicks in a cycle of two: the first click shows Bus2, the second shows Bus1 and
		// sets i back to 0.
		i++;
		if (i == 1) {
			Bus1.SetActive (false);
			Bus2.SetActive (true);
		}
		if (i == 2) {
			Bus1.SetActive (true);
			Bus2.SetActive (false);
			i = 0;
		}
	} 

	public void Mode1 ()
	{
		Mode = 1;
		Mode_Selection.SetActive (false);
		Levels.SetActive (true);
	}
	public void Mode2 ()
	{
		Mode = 2;
		Mode_Selection.SetActive (false);
		Levels2.SetActive (true);
	}
		

	//----------------------quit NO YES 
	public void Quit ()
	{
		AdsScript.RemoveBottomRightBanner ();
		MainPannel.SetActive (false);
		Quit_penel.SetActive (true);
	}

	public void yes ()
	{
		Application.Quit ();
	}

	public void No ()
	{
		MainPannel.SetActive (true);
		Quit_penel.SetActive (false);
	}


	//----------------------rate, more

	public void Moreapps ()
	{
		Application.OpenURL (
			"https://play.google.com/store/apps/developer?id=Sample+Studio"
		);
	}

	public void Rateus ()
	{
		Application.OpenURL (
			"https://play.google.com/store/apps/details?id=com.example.busdriver");

	}
}
