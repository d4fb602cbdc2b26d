// Starts the game, playing the engine's part. It builds the game's three scenes in code as the editor lays them out,
// loads scene 0 and turns typed lines into taps, keys, collisions and frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Seconds of game time in one simulated frame. A plain command runs one frame, wait 1 runs
	/// four and wait 16 runs sixty-four.
	/// </summary>
	const float frame = 0.25f;
	const string commands = "click NAME [text] | key Escape [S] | hit TAG | slide N | wait S | show";

	/// <summary>
	/// The order of these calls fixes the build indexes: LoadScr is 0, which Start loads, MainMenu
	/// is 1 and Scene is 2.
	/// </summary>
	static Program () {
		Engine.AddScene("LoadScr", () => new GameObject("LoadScr").AddComponent<LoadScr>());
		Engine.AddScene("MainMenu", MainMenuScene);
		Engine.AddScene("Scene", GameScene);
	}

	public static void Main () {
		Start();
		// Reading stops at the end of input or once Application.Quit has set Engine.quit.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null; ) Run(line);
	}

	public static void Start () {
		// Clearing quit lets Start run again after a session that quit, as each test does.
		Engine.quit = false;
		// LoadLevel only queues the build. Frame(0) then builds the scene and starts its
		// components without advancing the clock.
		Application.LoadLevel(0);
		Engine.Frame(0);
	}

	// One typed line, then the frames it takes.
	public static void Run (string line) {
		// At most three parts, so a click's text keeps its spaces: "click OpenUrl a b" gives name
		// OpenUrl and text "a b".
		var word = line.Split(' ', 3);
		var name = word.Length > 1 ? word[1] : "";
		float number;
		// Parsed once for slide and wait; the other commands ignore the result.
		bool isNumber = float.TryParse(name, out number);
		float seconds = frame;
		if (word[0] == "click") {
			// The message named after the button goes to the first active object of that name and
			// then to each of its parents. The handler may therefore sit on a panel or the scene
			// root. The third part, or null, is the argument.
			OnScreen(o => o.name == name, name)?.SendMessageUpwards(name, word.Length > 2 ? word[2] : null);
		} else if (word[0] == "key" && Enum.IsDefined(typeof(KeyCode), name)) {
			// Frame clears the keys after calling Update, so the key is down only in the first
			// frame that follows. An undefined key name falls through to the usage line.
			Engine.keys.Add(Enum.Parse<KeyCode>(name));
			if (word.Length > 2 && float.TryParse(word[2], out number)) seconds = number;
		} else if (word[0] == "hit") {
			var car = OnScreen(o => o.GetComponent<CarCollision>() != null, "car");
			var other = OnScreen(o => o.tag == name, name);
			// The car is the first active object with a CarCollision. No collision is sent while
			// timeScale is 0, so a paused or finished level ignores hits.
			if (car != null && other != null && Time.timeScale > 0) car.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
		} else if (word[0] == "slide" && isNumber) {
			var slider = OnScreen(o => o.GetComponent<Slider>() != null, "slider");
			if (slider != null) {
				slider.GetComponent<Slider>().value = number;
				// Setting the field runs no handler, so cemralControl is then called by message on
				// the same object.
				slider.SendMessage("cemralControl");
			}
		} else if (word[0] == "wait" && isNumber) {
			seconds = number;
		} else if (word[0] == "show") {
			foreach (var root in Engine.objects.Where(o => o.transform.parent == null)) Show(root.transform, "");
		} else {
			Console.WriteLine(commands);
			return;
		}
		// The frames run after the command, so a scene load queued by a click is built in the
		// first of them.
		for (float time = 0; time < seconds; time += frame) Engine.Frame(frame);
	}

	/// <summary>
	/// Returns the first match in creation order among objects active in their hierarchy. On no
	/// match it prints the miss and returns null, which every caller checks.
	/// </summary>
	static GameObject OnScreen (Func<GameObject, bool> match, string what) {
		var found = Engine.objects.FirstOrDefault(o => o.activeInHierarchy && match(o));
		if (found == null) Console.WriteLine("No " + what + " on screen");
		return found;
	}

	static void Show (Transform t, string indent) {
		// Inactive objects are skipped with their whole subtree. A position is printed only when
		// it is not the zero vector.
		if (!t.gameObject.activeSelf) return;
		Console.WriteLine(indent + t.gameObject.name + (t.position.Equals(default(Vector3)) ? "" : " " + t.position));
		for (int i = 0; i < t.childCount; i++) Show(t.GetChild(i), indent + "  ");
	}

	/// <summary>
	/// New objects join Engine.objects as they are created, so every child becomes part of the
	/// scene being built.
	/// </summary>
	static GameObject Child (GameObject parent, string name) {
		var child = new GameObject(name);
		child.transform.SetParent(parent.transform);
		return child;
	}

	// A panel with a button for each handler name.
	static GameObject Panel (GameObject parent, string name, params string[] buttons) {
		var panel = Child(parent, name);
		foreach (var button in buttons) Child(panel, button);
		return panel;
	}

	/// <summary>
	/// Indexes are child positions in creation order, so they depend on the order of the Child and
	/// Panel calls before them.
	/// </summary>
	static void Hide (GameObject root, params int[] children) {
		foreach (int i in children) root.transform.GetChild(i).gameObject.SetActive(false);
	}

	static void MainMenuScene () {
		var click = new AudioClip { name = "buttonClick" };
		var root = new GameObject("MainMenu");
		// Child 2 is SoundOff, so only SoundOn shows at first.
		Hide(Panel(root, "main panel", "paly", "SoundOn", "SoundOff", "rateUs", "share", "OpenUrl"), 2);
		Panel(root, "loading panel");
		// Twenty buttons, level1 to level20, followed by BackFromLevelSelection.
		var levels = Panel(root, "level panel", Enumerable.Range(1, 20).Select(n => "level" + n).Append("BackFromLevelSelection").ToArray());
		levels.AddComponent<Canvas>().buttonClick = click;
		var cars = Panel(root, "car panel", "selectCar11", "selectCar2", "selectCar3", "BackFromCarSelection", "Car2_L", "Car3_L");
		Panel(root, "exit panel", "exitYes", "exitNo");
		var menu = root.AddComponent<MainMenu>();
		menu.buttonClick = click;
		// Children 4 and 5 of the car panel are the Car2_L and Car3_L entries of the list above.
		menu.Car2_L = cars.transform.GetChild(4).gameObject;
		menu.Car3_L = cars.transform.GetChild(5).gameObject;
		// Hides the main, level, car and exit panels, leaving only the loading panel shown.
		Hide(root, 0, 2, 3, 4);
	}

	static void GameScene () {
		var root = new GameObject("GUIController");
		var gui = root.AddComponent<GUIController>();
		var view = Child(root, "camera slider");
		var slider = view.AddComponent<Slider>();
		slider.maxValue = 10;
		var cemra = view.AddComponent<CemraController>();
		cemra.cemraView = slider;
		Panel(root, "brake pedal", "OnBreak", "OffBreak").AddComponent<LightsController>();
		// HUD 2 to 5 fill child indexes 2 to 5, so the failed, complete and pause panels land at
		// 6, 7 and 8 for Hide.
		for (int i = 2; i < 6; i++) Child(root, "HUD " + i);
		var fail = Panel(root, "level failed panel", "Restart", "Menu");
		fail.AddComponent<HyzadsOnLevelFail>();
		var complete = Panel(root, "level complete panel", "NextLevel", "Menu");
		Panel(root, "pause panel", "Resume", "Restart", "Menu");
		Child(root, "pause");
		Child(root, "driving controls");
		Hide(root, 6, 7, 8);
		gui.L1 = new GameObject("Levels").AddComponent<LevelSelection>();
		gui.L1.levels = new GameObject[20];
		for (int n = 1; n <= 20; n++) {
			var level = gui.L1.levels[n - 1] = Child(gui.L1.gameObject, "Level " + n);
			// Every level starts inactive, and LevelSelection.Start then turns on the current one.
			level.SetActive(false);
			var selection = level.AddComponent<CarSelection>();
			selection.obj = Child(level, "camera").AddComponent<RCCCarCamera>();
			// Each level camera starts at the slider's maximum, 10.
			selection.obj.distance = slider.maxValue;
			// Needs a public field L_C_n on CemraController for each n from 1 to 20.
			typeof(CemraController).GetField("L_C_" + n).SetValue(cemra, selection.obj);
			var cars = new GameObject[3];
			for (int k = 0; k < 3; k++) {
				cars[k] = Child(level, "car" + (k + 1));
				// Cars stand at x 0, 4 and 8, so show tells them apart.
				cars[k].transform.position = new Vector3(4 * k, 0, 0);
				var collision = cars[k].AddComponent<CarCollision>();
				collision.levelFail = fail;
				collision.levelComplete = complete;
				var light = Child(cars[k], "brake light");
				light.SetActive(false);
				cars[k].AddComponent<LightsController_2>().Light1 = light;
			}
			selection.car1 = cars[0];
			selection.car2 = cars[1];
			selection.car3 = cars[2];
			// These tags are what hit matches, as in "hit hardle" or "hit parking".
			Child(level, "hurdle").tag = "hardle";
			Child(level, "parking").tag = "parking";
		}
	}
}
