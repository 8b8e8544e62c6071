/*
 * Checks the loading screen and the menu scene through Program's commands, and supplies the
 * helpers DriveTests imports for finding objects, reading whether they are shown and loading a
 * level's drive. Tests in this assembly run one at a time, as the attribute below requires,
 * because they share the static scene list, PlayerPrefs, Time and Application.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// the loading screen and the menus, through the start's scenes and commands
public class MenuTests
{
	/// <summary>
	/// Hidden objects are found too; an unknown name gives null.
	/// </summary>
	public static GameObject O (string name) => GameObject.all.Find (o => o.name == name);

	public static bool Shown (string name) => O (name).activeSelf;

	// the drive of the given level, as Main_Menu.Select_Level loads it
	public static void Drive (int level)
	{
		// Saves the level as the menu's Select_Level does, restores the volume earlier tests may
		// have muted, and loads scene 2 at once, skipping the menu's one-second wait.
		PlayerPrefs.SetInt ("Levels", level);
		AudioListener.volume = 1;
		Program.Load (2);
	}

	static void Menu ()
	{
		// Clears the next-button state, static and saved, that an earlier drive test may leave
		// behind before the menu builds.
		Game_UI.ClickNext = 0;
		Game_UI.LoadRef = false;
		PlayerPrefs.SetInt ("ClickNext", 0);
		Program.Load (1);
	}

	[Fact]
	public void LoadingScreenLoadsTheMenuAfterSixSeconds ()
	{
		// An earlier fail or pause can leave the scale near zero, under which the waits below
		// would pass almost no scaled time.
		Time.timeScale = 1;
		Program.Load (0);
		// The menu loads at 6 seconds: 295 frames are not enough, 300 are.
		Program.Run ("wait 5.9");
		Assert.Equal (0, Program.scene);
		Program.Run ("wait 0.1");
		Assert.Equal (1, Program.scene);
	}

	[Fact]
	public void MenuPanelsOpenAndGoBack ()
	{
		Menu ();
		Program.Run ("Main_Menu Play");
		Assert.False (Shown ("MainPannel"));
		Assert.True (Shown ("Mode_Selection"));
		Program.Run ("Main_Menu Mode1");
		Assert.True (Shown ("Levels") && !Shown ("Mode_Selection"));
		Program.Run ("Main_Menu City_Back");
		Assert.True (Shown ("Mode_Selection") && !Shown ("Levels"));
		Program.Run ("Main_Menu Mode2");
		Assert.True (Shown ("Levels2") && !Shown ("Mode_Selection"));
		Program.Run ("Main_Menu offroad_Back");
		Assert.True (Shown ("Mode_Selection") && !Shown ("Levels2"));
		Program.Run ("Main_Menu Modeselection_Back");
		Assert.True (Shown ("MainPannel") && !Shown ("Mode_Selection"));
	}

	[Fact]
	public void ChosenLevelIsSavedAndTheDriveLoadsASecondLater ()
	{
		Menu ();
		Program.Run ("Main_Menu Mode1");
		// The 4 is passed as Select_Level's int argument.
		Program.Run ("Main_Menu Select_Level 4");
		Assert.Equal (4, PlayerPrefs.GetInt ("Levels"));
		Assert.True (Shown ("loading") && !Shown ("Levels"));
		Program.Run ("wait 0.9");
		Assert.Equal (1, Program.scene);
		Program.Run ("wait 0.1");
		Assert.Equal (2, Program.scene);
	}

	[Fact]
	public void NextBusSwapsTheBusesAndBack ()
	{
		Menu ();
		Program.Run ("Main_Menu Next_Bus");
		Assert.True (Shown ("Bus2") && !Shown ("Bus1"));
		Program.Run ("Main_Menu Next_Bus");
		Assert.True (Shown ("Bus1") && !Shown ("Bus2"));
	}

	[Fact]
	public void QuitAsksNoGoesBackAndYesQuits ()
	{
		Application.quit = false;
		Menu ();
		Program.Run ("Main_Menu Quit");
		Assert.True (Shown ("Quit_penel") && !Shown ("MainPannel"));
		Program.Run ("Main_Menu No");
		Assert.True (Shown ("MainPannel") && !Shown ("Quit_penel"));
		Assert.False (Application.quit);
		Program.Run ("Main_Menu yes");
		Assert.True (Application.quit);
	}

	[Fact]
	public void StorePagesOpenTheirUrls ()
	{
		Menu ();
		var output = new StringWriter ();
		Console.SetOut (output);
		Program.Run ("Main_Menu Rateus");
		Program.Run ("Main_Menu Moreapps");
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.busdriver", output.ToString ());
		Assert.Contains ("open https://play.google.com/store/apps/developer?id=Sample+Studio", output.ToString ());
	}

	[Fact]
	public void NextOpensTheModesLevelsAndHomeReloadsTheMenu ()
	{
		// Level 11 in mode 2, then the same drive reloaded in mode 1, checks that Next opens each
		// mode's level list.
		Main_Menu.Mode = 2;
		Drive (11);
		Program.Run ("Game_UI Next");
		Assert.Equal (1, Program.scene);
		Assert.True (Shown ("Levels2") && Shown ("Levels") && !Shown ("MainPannel"));
		Assert.Equal (0, PlayerPrefs.GetInt ("ClickNext"));
		Main_Menu.Mode = 1;
		Program.Load (2);
		Program.Run ("Game_UI Next");
		Assert.True (Shown ("Levels") && !Shown ("Levels2"));
		Program.Load (2);
		Program.Run ("Game_UI Home");
		// The loading object stays shown for 3 seconds after Home.
		Program.Run ("wait 2.9");
		Assert.True (Shown ("loading"));
		Program.Run ("wait 0.1");
		Assert.False (Shown ("loading"));
	}

	[Fact]
	public void FinishedLevelOpensTheNextOneOfItsMode ()
	{
		Main_Menu.Mode = 1;
		Drive (1);
		Program.Run ("LevelComplete LevelCmplte");
		Program.Run ("Game_UI Next");
		// Finishing level 1 opens b2 and removes its lock, while level 3 stays locked.
		Assert.True (Shown ("b2") && !Shown ("lock2") && !Shown ("b3") && Shown ("lock3"));
		Main_Menu.Mode = 2;
		Drive (11);
		Program.Run ("LevelComplete LevelCmplte");
		Program.Run ("Game_UI Next");
		Assert.True (Shown ("Levels2.b2") && !Shown ("Levels2.lock2") && !Shown ("Levels2.b3"));
		// Saved before Menu so the menu reads them when it builds and the mode panels open.
		PlayerPrefs.SetInt ("Unlock", 9);
		PlayerPrefs.SetInt ("Unlock1", 10);
		PlayerPrefs.SetInt ("count", 1);
		Menu ();
		Program.Run ("Main_Menu Mode1");
		Program.Run ("Main_Menu Mode2");
		Assert.True (Shown ("b10") && !Shown ("lock10") && Shown ("Levels2.b10"));
		Assert.True (O ("lvl1").GetComponent<Button> ().interactable);
	}
}
