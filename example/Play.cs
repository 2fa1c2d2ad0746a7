// The start: does the editor's part (builds the two levels in code) and the player's (reads typed
// commands, one a line, and prints the game's state after each).
using System;
using System.Linq;
using UnityEngine;
using UnitySampleAssets.Characters.FirstPerson;

public static class Play {
	/// <summary>
	/// Level 0 builds only the menu, and every other number builds the game scene. LoadLevel clears
	/// Scene.objects before calling this, so each build starts from an empty scene.
	/// </summary>
	static void Build(int level) {
		if (level == 0) {
			var menu = new GameObject("menu").AddComponent<soundmenu>();
			menu.menu1 = menu.menu2 = new Texture2D(64, 64);
			return;
		}
		// Do and the tests look the player up by this exact name, and its Collider is what the
		// touch command sends.
		var player = new GameObject("FirstPersonCharacterController");
		player.AddComponent<Collider>();
		var cat = new GameObject("cat");
		cat.AddComponent<Animator>();
		var anim = cat.AddComponent<catanim>();
		anim.controlTexture = anim.menu = anim.pause = anim.mute = new Texture2D(64, 64);
		new GameObject("Main Camera").AddComponent<followcam>().o = player;
		new GameObject("candy1").AddComponent<triggerdetect>();
		new GameObject("candy2").AddComponent<triggerdetect>();
		new GameObject("butterfly1").AddComponent<collisiondetect>();
		new GameObject("butterfly2").AddComponent<collisiondetect>();
	}

	/// <summary>
	/// Returns the first live object with that name, or null when there is none, as after Destroy
	/// has removed it.
	/// </summary>
	public static GameObject Find(string name) { return Scene.objects.Find(o => o.name == name); }

	public static void Begin() {
		// The loader must be set first, because LoadLevel calls it at once.
		Application.loader = Build;
		Application.LoadLevel(0);
	}

	public static void Main() {
		Begin();
		string line;
		while ((line = Console.ReadLine()) != null) Console.WriteLine(Do(line));
	}

	public static string Do(string line) {
		// Words are split on single spaces, so two spaces in a row leave an empty word and F
		// throws on it. F also throws when an argument is missing.
		var a = line.Split(' ');
		float F(int i) { return float.Parse(a[i]); }
		var player = Find("FirstPersonCharacterController");
		var target = a.Length > 1 ? Find(a[1]) : null;
		switch (a[0]) {
		case "move": FirstPersonController.vertical = F(1); break;
		case "jump": FirstPersonController._jumping = true; break;
		case "land": FirstPersonController._jumping = false; break;
		case "go": if (player != null) player.transform.position = new Vector3(F(1), F(2), F(3)); break;
		// Each tenth of the given seconds is one 0.1 s frame: wait 2.5 runs 25 frames, and a value
		// under 0.05 runs none.
		case "wait": for (int i = 0; i < Math.Round(F(1) * 10); i++) Scene.Frame(0.1f); break;
		// The click point is held only during this frame's OnGUI pass.
		case "click": Scene.Frame(0.1f, new Vector3(F(1), F(2), 0)); break;
		// An unknown or missing target name makes touch and bump do nothing. Commands not listed
		// change nothing and only report.
		case "touch": target?.SendMessage("OnTriggerEnter", player?.GetComponent<Collider>()); break;
		case "bump": target?.SendMessage("OnCollisionEnter", new Collision { gameObject = player }); break;
		}
		var cat = Find("cat");
		var cam = Find("Main Camera");
		// The report follows every command, and hud lists the labels drawn in the latest frame's
		// OnGUI pass.
		var s = "level " + Application.loadedLevel + " | hud " + string.Join(" ", GUI.labels);
		if (cat != null) {
			var an = cat.GetComponent<Animator>();
			s += " | walk " + an.GetInteger("walk") + " run " + an.GetInteger("run") + " jump " + an.GetInteger("jump");
		}
		if (cam != null) {
			var p = cam.transform.position;
			s += " | camera " + p.x + " " + p.y + " " + p.z;
		}
		if (cat != null) s += " | mute " + cat.GetComponent<AudioSource>().mute;
		return s + " | timeScale " + Time.timeScale + " | " + string.Join(" ", Scene.objects.Select(o => o.name));
	}
}
