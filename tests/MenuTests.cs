/*
 * Drives the stage menu, level 2, after a fresh boot, with the "curlV" pref set by Menu. With
 * curlV 0 only stage 1 is open, and with curlV 22 stages up to 23 are open, so stages up to curlV
 * + 1 are open. Clicks at x 120, 200 and 300, y 150 hit a page's first three cells. An open cell
 * loads the battle, level 3, with EnemyGenerate.Stage set. The other tests cover the top-left
 * title link, the activation panel with billing and the shop, and Escape quitting.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	static void Menu(int curlV)
	{
		Play.Fresh();
		PlayerPrefs.SetInt("curlV", curlV);
		Host.Load(2);
	}

	[Fact]
	public void OpenStageStartsItsBattleLockedStageDoesNothing()
	{
		Menu(0);
		Assert.True(Play.Drew("cell \"S1\""));
		Assert.False(Play.Drew("cell \"S2\""));
		Host.Click(200, 150);
		Assert.Equal(2, Application.loadedLevel);
		// Log captures what the game writes to the console during the click, where it reports the
		// chosen stage and queue.
		string log = Play.Log(() => Host.Click(120, 150));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(1, EnemyGenerate.Stage);
		Assert.Contains("curload stage= Stage1,level =queue1", log);
	}

	[Fact]
	public void CurlVUnlocksStagesOnBothPages()
	{
		Menu(22);
		Assert.True(Play.Drew("cell \"S21\""));
		// The right-edge click turns to the page that starts at S22.
		Host.Click(760, 250);
		Assert.True(Play.Drew("cell \"S22\""));
		Assert.True(Play.Drew("cell \"S23\""));
		Assert.False(Play.Drew("cell \"S24\""));
		// S24 is the page's third cell: locked
		Host.Click(300, 150);
		Assert.Equal(2, Application.loadedLevel);
		Host.Click(200, 150);
		Assert.Equal(23, EnemyGenerate.Stage);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void TopLeftGoesToTitleBottomRightOpensActivationPanel()
	{
		Menu(0);
		Host.Click(50, 40);
		Assert.Equal(1, Application.loadedLevel);
		Host.Load(2);
		Host.Click(700, 460);
		Assert.Equal(1, Play.Count("main(Clone)"));
		Assert.Equal(0, Play.Count("StageMain"));
	}

	[Fact]
	public void ActivationYesAsksBillingWhichAnswersUnpaidNoOpensShop()
	{
		Menu(0);
		Host.Click(700, 460);
		Assert.Contains("doBilling", Play.Log(() => Host.Click(300, 320)));
		Assert.Equal(1, Application.loadedLevel);
		Host.Load(2);
		// The flag is set first so the test can see the No button clear it.
		AndroidInternal.Instance.setActivateFlag(AndroidInternal.jihuoStr, true);
		Host.Click(700, 460);
		Host.Click(620, 320);
		Assert.False(AndroidInternal.Instance.getActivateFlag(AndroidInternal.jihuoStr));
		Assert.Equal(1, Play.Count("shop(Clone)"));
		Assert.Equal(0, Play.Count("main(Clone)"));
	}

	[Fact]
	public void PaidActivationResetsDataAndOpensMenu()
	{
		Menu(5);
		// A money value of 7 shows that the paid reset overwrites existing data.
		PlayerPrefs.SetInt("player_money", 7);
		AndroidInternal.Instance.paid = true;
		Host.Click(700, 460);
		Host.Click(300, 320);
		Host.Wait(0.1f);
		Assert.True(AndroidInternal.Instance.getActivateFlag(AndroidInternal.jihuoStr));
		Assert.Equal(100000, PlayerPrefs.GetInt("player_money"));
		Assert.Equal(500, PlayerPrefs.GetInt("bullet_0"));
		Assert.Equal(1, PlayerPrefs.GetInt("GUN_8_LV"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void EscapeEndsTheGame()
	{
		Menu(0);
		Host.Key(KeyCode.Escape);
		Assert.True(Application.quitting);
	}
}
