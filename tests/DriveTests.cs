/*
 * Drives scene 2 through Program's text commands and checks the scene's objects afterwards: each
 * test loads a level with Drive, fires touches, waits or script calls through Program.Run, then
 * reads back shown flags, positions and component fields. Lookups go through MenuTests.O, so
 * hidden objects are found too. Static game state such as PlayerPrefs, Time.timeScale and the
 * scripts' static fields carries over between tests, and some tests reset it first.
 */
using SWS;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static MenuTests;

// the drive (scene 2), through the start's scenes and commands
public class DriveTests
{
	/// <summary>
	/// Throws when no object has that name, since O then gives null.
	/// </summary>
	static T Part<T> (string name) where T : class => O (name).GetComponent<T> ();

	static string Timer => Part<Text> ("Timertext").text;

	static bool Steering => Part<RCCCarControllerV2> ("Bus").steeringWheelControl;

	/// <summary>
	/// The bus counts as held while its Rigidbody is kinematic.
	/// </summary>
	static bool Held => Part<Rigidbody> ("Bus").isKinematic;

	[Fact]
	public void EachLevelShowsItsPartPlacesTheBusAndGivesItsTime ()
	{
		// Starting time of each level at index n - 1: level 8 gives 80.
		var times = new [] { 120, 100, 120, 100, 120, 100, 100, 80, 100, 120, 80, 90, 150, 100, 95, 100, 100, 110, 120, 150 };
		for (int n = 1; n <= 20; n++) {
			Drive (n);
			// n % 20 + 1 is the next level, wrapping 20 back to 1.
			Assert.True (Shown ("L" + n) && !Shown ("L" + (n % 20 + 1)));
			Assert.Equal (O ("RL" + n).transform.position, O ("Bus").transform.position);
			Assert.Equal (O ("RL" + n).transform.rotation, O ("Bus").transform.rotation);
			Assert.Equal (times[n - 1].ToString (), Timer);
		}
	}

	[Fact]
	public void TimerCountsDownAndFailsAtZero ()
	{
		Drive (8);
		Program.Run ("wait 30");
		// Level 8 starts at 80, so 30 seconds leave 50.
		Assert.Equal ("50", Timer);
		Assert.False (Shown ("FailPenal"));
		// Output is captured only from here, so the count covers just the second wait, in which
		// the timer reaches zero.
		var output = new System.IO.StringWriter ();
		System.Console.SetOut (output);
		Program.Run ("wait 51");
		Assert.True (Shown ("FailPenal"));
		// A time-out freezes with a tiny scale, not the zero that the traffic or water fail gives.
		Assert.Equal (0.00001f, Time.timeScale);
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (output.ToString (), "ad on level fail"));
	}

	[Fact]
	public void TrafficWarnsAndTakesHealthStepByStepUntilTheFail ()
	{
		Drive (1);
		// Health after each of the first four hits; the fifth takes it to zero.
		foreach (var health in new [] { 90, 70, 40, 20 }) {
			Program.Run ("touch Traffic");
			Assert.Equal (health, Part<Slider> ("sliderhealth").value);
			Assert.True (Shown ("Warning"));
			Program.Run ("wait 1");
			Assert.False (Shown ("Warning"));
		}
		Assert.True (Steering && !Shown ("Fail_panel") && Time.timeScale == 1);
		Program.Run ("touch Traffic");
		Assert.Equal (0, Part<Slider> ("sliderhealth").value);
		Assert.True (!Steering && Shown ("Fail_panel") && Time.timeScale == 0);
	}

	[Fact]
	public void WaterFailsTheLevel ()
	{
		Drive (1);
		Program.Run ("touch Water");
		Assert.True (!Steering && Shown ("Fail_panel") && Time.timeScale == 0 && AudioListener.volume == 0);
	}

	[Fact]
	public void BusRemovesPessenerAndCheckPoints ()
	{
		Drive (1);
		Program.Run ("touch Pessener");
		Program.Run ("touch Check_Points");
		// O finds nothing once Destroy has removed the objects from the scene list.
		Assert.Null (O ("Pessener"));
		Assert.Null (O ("Check_Points"));
	}

	[Fact]
	public void PickUpHoldsTheBusWhileThePassengersWalkIn ()
	{
		Drive (1);
		Program.Run ("touch Pick");
		Assert.True (Held && Part<Camera> ("dummycam").enabled && !Part<Camera> ("maincam").enabled);
		Assert.True (Part<Animator> ("door").enabled && !Shown ("Pick"));
		Assert.True (Part<splineMove> ("passangers1").enabled && Part<Animator> ("passangers1").enabled);
		// Calls picked directly, standing for the passengers reaching the bus.
		Program.Run ("StartPick2 picked");
		Assert.True (!Held && !Part<Camera> ("dummycam").enabled && Part<Camera> ("maincam").enabled);
		Assert.False (Shown ("passangers0") || Shown ("passangers1"));
	}

	[Fact]
	public void DropOffMovesAndHoldsTheBusThenCompletesTheLevel ()
	{
		Drive (1);
		Program.Run ("touch Drop");
		Assert.True (Shown ("pessenger1") && !Shown ("Door1") && Shown ("door2"));
		Assert.True (Shown ("PessengerCam") && !Shown ("rccCam") && Held);
		Assert.Equal (O ("Pick_Position").transform.position, O ("Bus").transform.position);
		Assert.Equal (O ("Pick_Position").transform.rotation, O ("Bus").transform.rotation);
		// The drop-off completes exactly at 10 seconds: not after 495 frames, but after 500.
		Program.Run ("wait 9.9");
		Assert.False (Shown ("Level_Complete1"));
		Program.Run ("wait 0.1");
		Assert.True (Shown ("Level_Complete1") && !Held);
	}

	[Fact]
	public void LevelCompleteSavesTheCityOrOffroadUnlockAndStops ()
	{
		// Clears Unlock1 so the city level 4 can be seen to leave it alone; offroad level 14 then
		// writes 4 there while Unlock keeps 4.
		PlayerPrefs.SetInt ("Unlock1", 0);
		Drive (4);
		Program.Run ("LevelComplete LevelCmplte");
		Assert.Equal (4, PlayerPrefs.GetInt ("Unlock"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Unlock1"));
		Assert.Equal (new Vector3 (1, 1, 1), O ("complete").transform.localScale);
		Assert.True (!Steering && Time.timeScale == 0 && AudioListener.volume == 0);
		Drive (14);
		Program.Run ("LevelComplete LevelCmplte");
		Assert.Equal (4, PlayerPrefs.GetInt ("Unlock1"));
		Assert.Equal (4, PlayerPrefs.GetInt ("Unlock"));
	}

	[Fact]
	public void EndTriggerShowsCompletePenal ()
	{
		Drive (1);
		Program.Run ("touch Traffic");
		Assert.False (Shown ("Complete_Penal"));
		Program.Run ("touch End");
		Assert.True (Shown ("Complete_Penal"));
	}

	[Fact]
	public void TrafficHornsAndYieldsWhileTheBusIsInItsTrigger ()
	{
		Drive (1);
		Program.Run ("touch Traffic_Car");
		Assert.True (Part<AudioSource> ("horn").isPlaying && Part<splineMove> ("Traffic_Car").paused);
		Program.Run ("leave Traffic_Car");
		Assert.False (Part<splineMove> ("Traffic_Car").paused);
	}

	[Fact]
	public void TyresTurnUnlessTheBusIsInABreakTrigger ()
	{
		Drive (1);
		// Taken after the scene's first frame, so only the turns below are counted.
		var turned = O ("Tyre").transform.rotation.eulerAngles.x;
		Program.Run ("wait 0.1");
		// wait 0.1 is five frames and adds 25°, so 5° per frame.
		Assert.Equal (turned + 25, O ("Tyre").transform.rotation.eulerAngles.x);
		Program.Run ("touch BreakONBusColision");
		Program.Run ("wait 0.1");
		Assert.Equal (turned + 25, O ("Tyre").transform.rotation.eulerAngles.x);
		// Leaving also clears the static flag, which would otherwise carry into later tests.
		Program.Run ("leave BreakONBusColision");
		// The leave command's single zero-length frame still adds 5°, so the turn is per frame,
		// not per second.
		Assert.Equal (turned + 30, O ("Tyre").transform.rotation.eulerAngles.x);
	}

	[Fact]
	public void PauseResumeSoundAndInstructions ()
	{
		Drive (1);
		Program.Run ("Game_UI Pause");
		Assert.True (Shown ("Pause_penal") && !Steering && Time.timeScale == 0.00001f && AudioListener.volume == 0);
		Program.Run ("Game_UI Resume");
		Assert.True (!Shown ("Pause_penal") && Time.timeScale == 1 && AudioListener.volume == 1);
		Program.Run ("Game_UI SoundOff");
		Assert.True (!Shown ("soundon") && Shown ("soundoff") && AudioListener.volume == 0);
		Program.Run ("Game_UI SoundOn");
		Assert.True (Shown ("soundon") && !Shown ("soundoff") && AudioListener.volume == 1);
		Program.Run ("Game_UI Instruction_Ok");
		Assert.False (Shown ("I_Penal"));
	}

	[Fact]
	public void ReplayReloadsTheDriveAndQuitQuits ()
	{
		Drive (1);
		Program.Run ("Game_UI Pause");
		Program.Run ("Game_UI Replay");
		Assert.True (Program.scene == 2 && !Shown ("Pause_penal"));
		foreach (var button in new [] { "quit", "Yes" }) {
			// Cleared before each button so each is shown to set it by itself.
			Application.quit = false;
			Program.Run ("Game_UI " + button);
			Assert.True (Application.quit);
		}
	}

	[Fact]
	public void LevelZeroPutsTheBusAndPickUpAtTheOrigin ()
	{
		Drive (5);
		Assert.NotEqual (new Vector3 (0, 0, 0), O ("Pick").transform.position);
		Drive (0);
		// Build puts the bus at (5, 0, 5) and Pick at (40, 0, 40), so both at the origin shows
		// level 0 moved them.
		Assert.Equal (new Vector3 (0, 0, 0), O ("Bus").transform.position);
		Assert.Equal (new Vector3 (0, 0, 0), O ("Pick").transform.position);
	}

	[Fact]
	public void DoorAnimatesWhenAPassengerMeetsIt ()
	{
		Drive (1);
		Assert.False (Part<Animator> ("Bus").enabled);
		Program.Run ("touch Pick_Pessenger");
		Assert.True (Part<Animator> ("Bus").enabled);
	}

	[Fact]
	public void MoveStartsItsAnimEightSecondsAfterStart ()
	{
		Drive (1);
		Program.Run ("touch Start");
		// The anim starts exactly 8 seconds after the Start contact.
		Program.Run ("wait 7.9");
		Assert.False (Part<Animator> ("anim").enabled);
		Program.Run ("wait 0.1");
		Assert.True (Part<Animator> ("anim").enabled);
	}
}
