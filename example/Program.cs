// The start: does the engine's part for the game's scripts. It builds the scenes (0 the loading screen,
// 1 the menu, 2 the drive), runs frames, and takes a player's presses and the bus's contacts as typed commands.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SWS;

public static class Program
{
	/// <summary>
	/// Tests read this to see which scene the last Load built.
	/// </summary>
	public static int scene;
	/// <summary>
	/// The last snapshot taken by Seen; Show prints only what differs from it, and Load resets it
	/// after building so the new scene's objects are not reported as changes.
	/// </summary>
	static Dictionary<string, string> seen = new Dictionary<string, string> ();

	public static void Main ()
	{
		Load (0);
		string line;
		while (!Application.quit && (line = Console.ReadLine ()) != null)
			Run (line);
	}

	// one command: wait S, touch NAME, leave NAME, or CLASS METHOD [N]
	public static void Run (string line)
	{
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// The script is the first component on any object, shown or hidden, whose type name equals
		// the first word; this is worked out for every line, wait and touch included.
		var script = w.Length < 2 ? null : GameObject.all.SelectMany (o => o.components).FirstOrDefault (c => c.GetType ().Name == w[0]);
		var method = script?.GetType ().GetMethod (w[1]);
		// Only a whole number as third word becomes the single argument, so "Main_Menu
		// Select_Level 4" calls Select_Level(4); anything else leaves no argument.
		var arg = w.Length > 2 && int.TryParse (w[2], out var n) ? new object [] { n } : null;
		// Each second is 50 frames of 0.02 s: "wait 5.9" runs 295 frames, "wait 0.1" runs 5.
		if (w.Length == 2 && w[0] == "wait" && float.TryParse (w[1], out var seconds))
			for (int i = 0; i < Math.Round (seconds * 50); i++)
				Frame (0.02f);
		else if (w.Length == 2 && (w[0] == "touch" || w[0] == "leave") && GameObject.Find (w[1]) is GameObject other) {
			var bus = GameObject.FindWithTag ("Player");
			var call = w[0] == "touch" ? "OnTriggerEnter" : "OnTriggerExit";
			other.SendMessage (call, Part (bus, typeof (Collider)));
			bus.SendMessage (call, Part (other, typeof (Collider)));
			// A zero-length frame lets new Starts, due coroutines and any scene request run right
			// after the contact.
			Frame (0);
		} else if (method != null && method.GetParameters ().Length == (arg?.Length ?? 0)) {
			method.Invoke (script, arg);
			Frame (0);
		} else
			Console.WriteLine ("unknown: " + line);
		Show ();
	}

	static void Frame (float seconds)
	{
		MonoBehaviour.RunFrame (seconds);
		// A scene asked for during the frame loads at its end; "Scene1" means scene 2, and any
		// other name must be a number.
		if (Application.levelToLoad != null)
			Load (Application.levelToLoad == "Scene1" ? 2 : int.Parse (Application.levelToLoad));
	}

	public static void Load (int number)
	{
		Show ();
		// Cleared before building so the Frame below does not load the same request again.
		Application.levelToLoad = null;
		// Only objects are dropped; static fields of scripts and PlayerPrefs carry over to the
		// next scene.
		GameObject.all.Clear ();
		scene = number;
		Build ();
		Console.WriteLine ("scene " + number + ": " + string.Join (", ", GameObject.all.Select (o => o.name)));
		seen = Seen ();
		// Runs Start of the new scripts; Show then prints what Start changed.
		Frame (0);
		Show ();
	}

	static void Build ()
	{
		if (scene == 0)
			Script<First_Loading> ("First_Loading");
		if (scene == 1) {
			Script<Main_Menu> ("Main_Menu");
			Script<LevelHandler> ("Main_Menu");
			Script<SoundClick> ("Main_Menu");
			Script<LOCKMANAGERSCRIPT> ("Levels").key = "Unlock";
			// The Levels2 copy reads its fields from objects named with the "Levels2." prefix, so
			// the two lock managers never share a button or lock.
			Script<LOCKMANAGERSCRIPT> ("Levels2", "Levels2.").key = "Unlock1";
			Hide ("Levels", "Levels2", "loading", "Mode_Selection", "Quit_penel", "Bus2", "lock1", "Levels2.lock1");
			for (int i = 2; i <= 10; i++)
				Hide ("b" + i, "Levels2.b" + i);
		}
		if (scene != 2)
			return;
		var bus = Obj ("Bus", "Player");
		bus.transform.position = new Vector3 (5, 0, 5);
		Part (bus, typeof (Rigidbody));
		Part (bus, typeof (RCCCarControllerV2));
		Part (bus, typeof (Animator), false);
		Script<Bus_Colliders> ("Bus");
		Script<Door_Animation> ("Bus");
		Script<Move> ("Bus");
		Script<Level_Manager> ("Level_Manager");
		Script<Game_UI> ("Game_UI");
		Script<LevelComplete> ("LevelComplete");
		Script<Game_Paly1> ("Game_Paly1");
		Script<StartPick2> ("StartPick2");
		Script<PickPessenger2> ("Pick");
		Script<Level_Complete> ("Drop");
		Script<Game_PLay> ("Bus");
		// Set after Script, which first fills car with the bus, so the traffic car points at
		// itself.
		Script<avoidtrafic> ("Traffic_Car").car = Obj ("Traffic_Car");
		Part (Obj ("Traffic_Car"), typeof (splineMove));
		Script<playhorn> ("horn");
		Part (Obj ("horn"), typeof (AudioSource));
		Script<BreakONBusColision> ("BreakONBusColision");
		Script<TyreRotation> ("Tyre");
		Script<Check_Points> ("Check_Points");
		Script<HealthBar> ("sliderhealth");
		foreach (var tag in new [] { "End", "Traffic", "Water", "Pessener", "Start", "Pick_Pessenger" })
			Obj (tag, tag);
		Obj ("Pick").transform.position = new Vector3 (40, 0, 40);
		Obj ("complete", "complete").transform.localScale = new Vector3 (0, 0, 0);
		Part (Obj ("maincam", "MainCamera"), typeof (Camera));
		Part (Obj ("dummycam", "dummycam"), typeof (Camera), false);
		Part (Obj ("door", "door3"), typeof (Animator), false);
		Part (Obj ("anim"), typeof (Animator), false);
		foreach (var p in new [] { "passangers0", "passangers1" }) {
			Part (Obj (p, "pickpassangers2"), typeof (splineMove), false);
			Part (Obj (p), typeof (Animator), false);
		}
		Obj ("Pick_Position").transform.position = new Vector3 (60, 0, 80);
		Obj ("Pick_Position").transform.rotation.eulerAngles = new Vector3 (0, 90, 0);
		for (int i = 1; i <= 20; i++) {
			// Level i's start spot is (10i, 0, 20) facing 15i degrees, e.g. RL3 at (30, 0, 20) and
			// 45°.
			Obj ("RL" + i).transform.position = new Vector3 (10 * i, 0, 20);
			Obj ("RL" + i).transform.rotation.eulerAngles = new Vector3 (0, 15 * i, 0);
			Hide ("L" + i);
		}
		Hide ("FailPenal", "Fail_panel", "Warning", "Pause_penal", "soundoff", "Complete_Penal", "Level_Complete1", "pessenger1", "door2", "PessengerCam");
	}

	// the script on the object, its public fields filled with the objects named after them (the bus for Bus, car and player)
	static T Script<T> (string on, string prefix = "") where T : MonoBehaviour
	{
		var script = Obj (on).AddComponent<T> ();
		foreach (var f in typeof (T).GetFields ()) {
			var type = f.FieldType.IsArray ? f.FieldType.GetElementType () : f.FieldType;
			Func<string, object> fill = name => {
				var o = Obj (name is "Bus" or "car" or "player" ? "Bus" : prefix + name);
				return type == typeof (GameObject) ? o : Part (o, type);
			};
			if (type != typeof (GameObject) && !type.IsSubclassOf (typeof (Component)))
				continue;
			if (!f.FieldType.IsArray)
				f.SetValue (script, fill (f.Name));
			else {
				var items = Array.CreateInstance (type, 2);
				for (int i = 0; i < 2; i++)
					items.SetValue (fill (f.Name + i), i);
				f.SetValue (script, items);
			}
		}
		return script;
	}

	static GameObject Obj (string name, string tag = null)
	{
		// Finds hidden objects too, unlike GameObject.Find; an unknown name creates the object,
		// shown. A null tag keeps the current one.
		var o = GameObject.all.Find (g => g.name == name) ?? new GameObject (name);
		o.tag = tag ?? o.tag;
		return o;
	}

	static Component Part (GameObject o, Type type, bool enabled = true)
	{
		// An existing component of the type or a subclass is reused, and a Behaviour's enabled is
		// set on every call, so a later Part with the default re-enables it.
		var c = o.GetComponent (type) ?? o.AddComponent (type);
		if (c is Behaviour b)
			b.enabled = enabled;
		return c;
	}

	static void Hide (params string [] names)
	{
		foreach (var name in names)
			Obj (name).SetActive (false);
	}

	// what a player would see: each object shown or hidden, and the simple fields of its engine parts and assets
	static Dictionary<string, string> Seen ()
	{
		// Besides these globals, only public value or string fields declared outside Move's
		// assembly are recorded, under keys such as "Bus Transform.position", so fields declared
		// in that assembly never show up.
		var now = new Dictionary<string, string> { ["Time.timeScale"] = Time.timeScale + "", ["AudioListener.volume"] = AudioListener.volume + "", ["Application.quit"] = Application.quit + "" };
		foreach (var o in GameObject.all) {
			now[o.name] = o.activeSelf ? "shown" : "hidden";
			foreach (var c in o.components)
				foreach (var f in c.GetType ().GetFields ().Where (f => f.DeclaringType.Assembly != typeof (Move).Assembly && (f.FieldType.IsValueType || f.FieldType == typeof (string))))
					now[o.name + " " + c.GetType ().Name + "." + f.Name] = f.GetValue (c) + "";
		}
		return now;
	}

	static void Show ()
	{
		var now = Seen ();
		// Only object entries, whose keys have no space, are reported as removed.
		foreach (var k in seen.Keys.Where (k => !now.ContainsKey (k) && !k.Contains (' ')))
			Console.WriteLine (k + ": removed");
		foreach (var (k, v) in now.Where (kv => seen.GetValueOrDefault (kv.Key) != kv.Value))
			Console.WriteLine (k + ": " + v);
		seen = now;
	}
}
