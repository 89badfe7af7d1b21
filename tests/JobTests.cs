/*
 * Runs xUnit tests that build scenes through the Example helpers and assert on world clicks, the
 * back button, the finish trigger and the hint. Stub statics such as PlayerPrefs and
 * InterstitialAd.s_requests persist across tests, so Back reads the ad count before clicking
 * instead of assuming zero.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Example;

public class JobTests {
	[Fact]
	public void WorldMap() {
		PlayerPrefs.SetInt("Level3Unlocked", 1);
		PlayerPrefs.SetInt("InitialLifeCount", 5);
		LevelSelector map = BuildMenu();
		// Four lockers come first, then four particle objects, each in world order from Mountain.
		Assert.Equal([true, false, true, true, false, true, false, false], map.m_levelLockers.Concat(map.m_levelParticles).Select(o => o.activeSelf));
		Click(map.gameObject, 150, 150);
		Assert.Equal((1, -1, false), (map.m_currMenu.m_menuSoundSource.playCount, Application.requestedLevel, map.m_loadingObject.activeSelf));
		// x 250 hits Snow; the expected life count 5 comes from the InitialLifeCount key set
		// above.
		Click(map.gameObject, 250, 150);
		Assert.Equal((7, 5, true), (Application.requestedLevel, Character.s_lifeCount, map.m_loadingObject.activeSelf));
	}

	[Fact]
	public void Back() {
		LevelSelector map = BuildMenu();
		MenuGui menu = map.m_currMenu;
		int ads = InterstitialAd.s_requests;
		Click(map.gameObject, 1, 1);
		Assert.Equal((1, false, true, true, ads + 1), (menu.m_menuSoundSource.playCount, map.gameObject.activeSelf, menu.gameObject.activeSelf, menu.renderer.enabled, InterstitialAd.s_requests));
	}

	[Fact]
	public void Finish() {
		GameObject hint = BuildLevel(out LevelFinish finish, out Character player);
		void Enter(Component col, bool finished, int sounds) {
			finish.gameObject.SendMessage("OnTriggerEnter", col);
			Assert.Equal((finished, !finished, sounds), (hint.activeSelf, player.GetComponent<Move>().enabled, player.m_origCapObj.audio.playCount));
		}
		// The finish's own collider sits on an untagged object, so nothing is expected to change.
		Enter(finish.collider, false, 0);
		Component body = player.transform.GetChild(0).collider;
		Enter(body, true, 1);
		// A second entry must not play the sound again, so the count stays 1.
		Enter(body, true, 1);
	}

	[Fact]
	public void Hint() {
		Screen.height = 1280;
		GameObject hint = BuildLevel(out _, out _);
		hint.SendMessage("Start");
		Assert.Equal((new Rect(200, 200, 200, 100), 40), (hint.transform.GetChild(0).guiTexture.pixelInset, hint.transform.GetChild(1).guiText.fontSize));
		Click(hint, 190, 250);
		Assert.True(hint);
		Click(hint, 210, 250);
		Assert.False(hint);
	}
}
