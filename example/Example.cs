// Does the engine's part.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	public static void Main() {
		// The index is the level number: 0 is the menu, 2 the credits, and 1, 3 and 4 all build
		// the kitchen, told apart by loadedLevel.
		Application.scenes = new Action[] { Menu, Kitchen, Credits, Kitchen, Kitchen };
		Application.LoadLevel(0);
		// Ends at the end of input or once hasQuit is set.
		for (string line; !Application.hasQuit && (line = Console.ReadLine()) != null;)
			Console.WriteLine(Play(line));
	}

	public static string Play(string line) {
		var menu = GameObject.FindWithTag("menu")?.GetComponent<MenuController>();
		var player = GameObject.FindWithTag("Player")?.transform;
		Input.held = "";
		// A menu line calls the MenuController method of that name by reflection, a number sets
		// the player's yaw, and anything else becomes this frame's held key, which is cleared just
		// above.
		if (menu && (line.StartsWith("StartLevel") || line == "ExitGame"))
			menu.GetType().GetMethod(line).Invoke(menu, null);
		else if (player && float.TryParse(line, out float degrees))
			player.eulerAngles = new Vector3(0, degrees, 0);
		else
			Input.held = line;
		MonoBehaviour.Frame(1);
		// Empty labels are dropped, so the report of a kitchen that shows nothing ends in ": ".
		var texts = GameObject.scene.SelectMany(o => o.GetComponents<Text>()).Select(t => t.text).Where(t => t != "");
		return $"level {Application.loadedLevel}, {GameObject.scene.Count} objects: " + string.Join(" | ", texts).Replace("\n", " ");
	}

	static void Menu() => new GameObject { tag = "menu" }.AddComponent<MenuController>();

	static void Credits() {
		var screen = new GameObject();
		screen.AddComponent<RawImage>().texture = new MovieTexture();
		screen.AddComponent<MoviePlayer>();
	}

	static void Kitchen() {
		var player = new GameObject { tag = "Player" };
		var game = player.AddComponent<GameController>();
		player.AddComponent<AudioSource>();
		player.AddComponent<AudioSource>();
		game.inventory = Label("");
		game.winText = Label("You win!");
		game.warnText = Label("Careful!");
		// Each thing sits about 5 from the player at the origin, so under the stub's
		// TransformDirection, yaw 0 faces the skillet, 90 the eggs, 180 the spatula, 270 the stove
		// and 45 the chair.
		Thing("skillet", 0, 5);
		var e = Thing("eggs", 5, 0);
		Thing("spatula", 0, -5);
		Thing("stove", -5, 0);
		Thing("chair", 3.5f, 3.5f).AddComponent<Rigidbody>();
		new GameObject { tag = "fan" }.AddComponent<FanSpin>();
		if (Application.loadedLevel == 4) game.eggs = e.transform;
	}

	static Text Label(string text) {
		var label = new GameObject().AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject Thing(string tag, float x, float z) {
		var thing = new GameObject { tag = tag };
		thing.AddComponent<Collider>();
		thing.transform.position = new Vector3(x, 0, z);
		return thing;
	}
}
