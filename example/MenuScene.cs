// Does Unity's part: builds the menu scene and runs a frame for each input line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MenuScene {

	/// <summary>
	/// Objects in the order made; every message reaches them in this order, so the camera's scripts
	/// always run first.
	/// </summary>
	List<GameObject> objects = new List<GameObject> ();
	public GameObject camera, menu, levels, quit, loading, soundOn, soundOff;
	public GameObject[] unlocks = new GameObject[6];
	public Slider slider;
	public Text text;
	public ScrollRect list;

	GameObject Add (bool active) {
		GameObject o = new GameObject ();
		o.SetActive (active);
		objects.Add (o);
		return o;
	}

	public MenuScene () {
		camera = Add (true);
		camera.AddComponent<AudioListener> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<staticGameValues> ();
		menuButtonControScript menuScript = camera.AddComponent<menuButtonControScript> ();
		// Menu, title and sound-on start shown; the level window, dialogs and sound-off start
		// hidden.
		menuScript.menuWindowCanvas = menu = Add (true);
		menuScript.title = Add (true);
		menuScript.soundOn = soundOn = Add (true);
		menuScript.levelWindowCanvas = levels = Add (false);
		menuScript.quitDialog = quit = Add (false);
		menuScript.loadingDialog = loading = Add (false);
		menuScript.soundOff = soundOff = Add (false);
		menuScript.loadingWindowSlider = slider = Add (true).AddComponent<Slider> ();
		menuScript.loadingText = text = Add (true).AddComponent<Text> ();

		lockUnlockLevels locks = Add (true).AddComponent<lockUnlockLevels> ();
		locks.levelsLocks = new GameObject[unlocks.Length];
		locks.levelUnlocks = unlocks;
		for (int i = 0; i < unlocks.Length; i++) {
			// Before the scripts run, only level 0 shows as unlocked and every other level as
			// locked.
			locks.levelsLocks [i] = Add (i > 0);
			unlocks [i] = Add (i == 0);
		}

		soundOn.AddComponent<Animator> ();
		soundOn.AddComponent<Image> ();
		soundOn.AddComponent<soundBtnChangeAnim> ();
		list = Add (true).AddComponent<ScrollRect> ();
		list.gameObject.AddComponent<ScrollRectSnap> ().scrollRect = list;

		// Every object gets Awake before any gets Start, as in Unity.
		Send ("Awake");
		Send ("Start");
	}

	void Send (string message) {
		foreach (GameObject o in objects)
			o.SendMessage (message, SendMessageOptions.DontRequireReceiver);
	}

	// One frame: Update on every object, then the pending load moves on a quarter.
	public void Frame (float seconds = 0.1f) {
		// With timeScale 0 every script sees no time pass.
		Time.deltaTime = seconds * Time.timeScale;
		Send ("Update");
		// Runs after Update, so scripts see the progress of the frame before: 0, 0.25, 0.5, 0.75,
		// then 1 from the fifth frame on.
		if (Application.levelLoad != null)
			Application.levelLoad.progress = Math.Min (1, Application.levelLoad.progress + 0.25f);
		// A key or the button counts for one frame only; after a Drag the next frame sees the list
		// let go.
		Input.keysDown.Clear ();
		Input.mouseButtons [0] = false;
	}

	public void Click (string handler) {
		camera.SendMessage (handler);
		Frame ();
	}

	public void Escape () {
		Input.keysDown.Add (KeyCode.Escape);
		Frame ();
	}

	// Held at x for one frame, let go after it.
	public void Drag (float x) {
		Input.mouseButtons [0] = true;
		list.horizontalNormalizedPosition = x;
		Frame ();
	}

	public override string ToString () {
		return $"menu={menu.activeSelf} levels={levels.activeSelf} quit={quit.activeSelf} loading={loading.activeSelf}"
			+ $" soundOn={soundOn.activeSelf} soundOff={soundOff.activeSelf} sound={staticGameValues.sound}"
			+ $" audio={camera.GetComponent<AudioSource> ().enabled} unlocked={string.Join (",", Enumerable.Range (0, unlocks.Length).Where (i => unlocks [i].activeSelf))}"
			+ $" selected={ScrollRectSnap.selectedLevel} slider={slider.value} text={text.text} scene={Application.levelAsked}"
			+ $" anim={soundOn.GetComponent<Animator> ().enabled} alpha={soundOn.GetComponent<Image> ().color.a}";
	}

	static void Main () {
		// So float.Parse and the printed state use a dot for decimals on any machine.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		MenuScene scene = new MenuScene ();
		string line;
		while (!Application.quitting && (line = Console.ReadLine ()) != null) {
			// drag and wait take a number after a single space.
			string[] words = line.Split (' ');
			if (words [0] == "escape")
				scene.Escape ();
			else if (words [0] == "drag")
				scene.Drag (float.Parse (words [1]));
			else if (words [0] == "wait")
				scene.Frame (float.Parse (words [1]));
			else
				scene.Click (line);
			Console.WriteLine (scene);
		}
	}
}
