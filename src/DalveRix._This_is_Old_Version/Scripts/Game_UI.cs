/*
 * Handles in-game buttons: pause and resume, sound on and off, the instruction panel and quit.
 * Home loads scene 1 with LoadRef raised. Next loads scene 1 with ClickNext set both as a static
 * and in PlayerPrefs, so Main_Menu reopens a level list. Replay loads scene 2. Start clears
 * LoadRef and restores timeScale in the scene where it runs.
 */
using UnityEngine; 
using UnityEngine.UI;
using UnityEngine.SceneManagement;






public class Game_UI : MonoBehaviour {


    public GameObject car;

    /// <summary>
    /// Static flag read and cleared by Main_Menu.Update. It survives the scene load that Home
    /// starts.
    /// </summary>
    public static bool LoadRef = false;

    public GameObject I_Penal;

	public GameObject Pause_penal;

    public GameObject soundon, soundoff;


   


    public static int ClickNext;

    // Use this for initialization


	void Start ()
	{
		
		AdsScript.RemoveCenterBanner ();
		AdsScript.RemoveTopRightBanner ();


		AdsScript.RemoveBottomRightBanner ();
		AdsScript.ShowTopRightBanner ();

        LoadRef = false;
     

        Time.timeScale = 1f;

    }

	// Update is called once per frame
	void Update ()
	{

		
    }
    
	//-------------------------------------
    public  void Instruction_Ok()
    {
        I_Penal.SetActive(false);
    }
    //------------------------------Exit Game----------------------

   public void quit()
    {
        Application.Quit();
    }
    public void Yes()
    {
        Application.Quit();
    }
    //------------------------------------------------------
    //-----------On scene click Work-----


    public void Home()
    {
        LoadRef = true;
        // Application.LoadLevel finishes loading on the next frame, so the ad and volume calls
        // below still run in this scene.
        Application.LoadLevel(1);
		AdsScript.ShowTopRightBanner ();
		AdsScript.ShowBottomRightBanner();
        AudioListener.volume = 1f;


    }

    public void Next()
    {
        ClickNext = 1;
        PlayerPrefs.SetInt ("ClickNext", 1);
		Application.LoadLevel(1);
        AudioListener.volume = 1f;
    }

    public void Replay()
    {
        Application.LoadLevel(2);
    }

    public void Pause()
    {
		// Pause also mutes audio and turns off steering-wheel input on the car's controller before
		// the ad calls.
		Time.timeScale = 0.00001f;
		Pause_penal.SetActive (true);
        AudioListener.volume = 0;
		car.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;


		AdsScript.RemoveTopRightBanner ();
		AdsScript.ShowAdOnLevelCompleteOrPause ();
		AdsScript.ShowBottomRightBanner ();
		AdsScript.ShowTopRightBanner ();
		
	

    }

    public void Resume()
    {
		Time.timeScale = 1f;
		Pause_penal.SetActive (false);
        AudioListener.volume = 1f;
		AdsScript.RemoveBottomRightBanner ();
		AdsScript.RemoveTopRightBanner (); 
		AdsScript.ShowTopRightBanner ();
    
	}

    public void SoundOn()
    {
        AudioListener.volume = 1f;
        soundon.SetActive(true);
        soundoff.SetActive(false);

    }
    public void SoundOff()
    {
        AudioListener.volume = 0f;
        soundon.SetActive(false);
        soundoff.SetActive(true);

    }
}
