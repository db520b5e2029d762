/*
 * Boots a fresh phone and checks start-up: boot stores the music choice in the "audio" pref (0
 * with music on, 1 with it off) and lands on the title, level 1. The title seeds first-run gun and
 * bullet prefs, and a click there opens the menu, level 2. The battle, level 3, mutes its audio
 * when music was off.
 */
using UnityEngine;
using Xunit;

public class BootTests
{
	[Fact]
	public void BootStoresMusicSettingAndGunDefaultsThenShowsTitle()
	{
		Play.Fresh();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("audio"));
		Assert.True(Play.Drew("[manhua]"));
	}

	[Fact]
	public void TitleSeedsFirstRunPrefsAfterBootDefaultsAndClickOpensMenu()
	{
		Play.Fresh();
		// boot's gun levels come first, gun 4's too; the title fills what boot left unset
		Assert.Equal(1, PlayerPrefs.GetInt("GUN_0_LV"));
		Assert.Equal(0, PlayerPrefs.GetInt("GUN_4_LV"));
		Assert.Equal(1000, PlayerPrefs.GetInt("bullet_0"));
		Assert.Equal(1500, PlayerPrefs.GetInt("bullet_5"));
		Assert.Equal(3, PlayerPrefs.GetInt("bullet_8"));
		Assert.Equal(50, PlayerPrefs.GetInt("bullet_1"));
		Assert.True(PlayerPrefs.HasKey("player_money"));
		Host.Click(400, 240);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void MusicOffIsStoredAndMutesTheGame()
	{
		Play.Fresh(music: false);
		Assert.Equal(1, PlayerPrefs.GetInt("audio"));
		Host.Load(3);
		Assert.True(mygame.myaudio.mute);
	}
}
