/*
 * Builds a stub main menu and world map, clicks world buttons and the back button through
 * simulated mouse input, then builds a level whose finish trigger and input hint are driven by
 * sent messages, printing each result. Stub statics such as PlayerPrefs, Input and
 * Application.requestedLevel carry state from one step to the next.
 */
using static System.Console;
using System.Linq;
using UnityEngine;

public static class Example {
	/// <summary>
	/// Split() with no arguments splits on whitespace, giving five names; index i matches the world
	/// button at x = i*100.
	/// </summary>
	static string[] s_worlds = "Forest Mountain Snow Volcano Summer".Split();

	public static LevelSelector BuildMenu() {
		Application.levelCount = 16;
		GameObject menuObj = new("MainMenu"), mapObj = new("WorldMap");
		MenuGui menu = menuObj.AddComponent<MenuGui>();
		menu.m_menuSoundSource = menuObj.AddComponent<AudioSource>();
		(menu.m_currAnimator = menuObj.AddComponent<MenuAnimator>()).m_particleSystems = [menuObj.AddComponent<ParticleSystem>()];
		menuObj.AddComponent<Renderer>().enabled = false;
		menuObj.AddComponent<InterstitialAd>();
		// Both objects start inactive so that activating the map later sends OnEnable only once
		// its fields are filled in.
		menuObj.SetActive(false);
		mapObj.SetActive(false);
		LevelSelector map = mapObj.AddComponent<LevelSelector>();
		map.m_currMenu = menu;
		(map.m_backBtn = mapObj.AddComponent<GUITexture>()).pixelInset = new(0, 0, 100, 50);
		(map.m_loadingObject = new("Loading")).SetActive(false);
		// Skip(1) gives four lockers and four particle objects, one for each world after the
		// first.
		map.m_levelLockers = [.. s_worlds.Skip(1).Select(w => new GameObject("Locker"))];
		map.m_levelParticles = [.. s_worlds.Skip(1).Select(w => new GameObject("Particles"))];
		for (int i = 0; i < 5; i++)
			new GameObject(s_worlds[i]).AddComponent<Collider>().screenRect = new(i * 100, 100, 100, 100);
		mapObj.SetActive(true);
		return map;
	}

	public static GameObject BuildLevel(out LevelFinish finish, out Character player) {
		GameObject hint = new("Hint"), go = new("Go"), text = new("Text"), playerObj = new("Player"), body = new("Body");
		hint.AddComponent<InputHint>();
		// The right-hand assignment runs first, so go becomes child 0 and text child 1, the order
		// the hint test reads.
		text.transform.parent = go.transform.parent = hint.transform;
		go.AddComponent<GUITexture>().pixelInset = new(100, 100, 100, 50);
		text.AddComponent<GUIText>().fontSize = 20;
		hint.SetActive(false);
		playerObj.AddComponent<Move>();
		playerObj.AddComponent<AudioSource>();
		player = playerObj.AddComponent<Character>();
		player.m_origCapObj = playerObj;
		player.m_weaponPickupSound = new();
		body.transform.parent = playerObj.transform;
		// Only this tagged body's collider counts as the player reaching the finish in the tests.
		body.tag = "Character";
		body.AddComponent<Collider>();
		finish = new GameObject("Finish").AddComponent<LevelFinish>();
		finish.gameObject.AddComponent<Collider>();
		finish.m_hintToActivate = hint;
		return hint;
	}

	/// <summary>
	/// Raises the release flag for exactly one Update and then clears it, so later updates see no
	/// click; the target needs a script with Update or the stub SendMessage throws.
	/// </summary>
	public static void Click(GameObject target, float x, float y) {
		Input.mousePosition = new(x, y, 0);
		Input.mouseButtonUp = true;
		target.SendMessage("Update");
		Input.mouseButtonUp = false;
	}

	static void Main() {
		PlayerPrefs.SetInt("Level2Unlocked", 1);
		LevelSelector map = BuildMenu();
		WriteLine("Lockers on: " + string.Join(" ", map.m_levelLockers.Select(l => l.activeSelf)));
		// Clicks x = 250, 150 and 50, the centres of Snow, Mountain and Forest.
		foreach (int i in new[] { 2, 1, 0 }) {
			Click(map.gameObject, i * 100 + 50, 150);
			WriteLine($"{s_worlds[i]}: level {Application.requestedLevel}, lives {Character.s_lifeCount}");
		}
		// (1, 1) lies inside the back button's inset (0, 0, 100, 50) and below every world rect.
		Click(map.gameObject, 1, 1);
		WriteLine($"Back: menu {map.m_currMenu.gameObject.activeSelf}, particles {map.m_currMenu.renderer.enabled}, ads {InterstitialAd.s_requests}");

		// Set before Start; the hint test expects the Go inset doubled to (200, 200, 200, 100) at
		// this height.
		Screen.height = 1280;
		GameObject hint = BuildLevel(out LevelFinish finish, out Character player);
		finish.gameObject.SendMessage("OnTriggerEnter", player.transform.GetChild(0).collider);
		hint.SendMessage("Start");
		WriteLine($"Finish: hint {hint.activeSelf}, Move {player.GetComponent<Move>().enabled}, sounds {player.m_origCapObj.audio.playCount}, Go {hint.transform.GetChild(0).guiTexture.pixelInset}");
		// x 190 lies left of the scaled Go rect starting at 200, while 210 lies inside it.
		Click(hint, 190, 250);
		Click(hint, 210, 250);
		// The stub's bool conversion turns false once the hint object is destroyed.
		WriteLine($"Taps beside and on Go: hint open {(bool)hint}");
	}
}
