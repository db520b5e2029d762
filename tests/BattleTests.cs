using System.Linq;
using UnityEngine;
using Xunit;

public class BattleTests
{
	[Fact]
	public void SetUpLoadsPrefsBackgroundGunImageAndTips()
	{
		Play.Battle(3, "player_money", 321);
		Assert.Equal(321, mygame.mymoney);
		Assert.Equal(1000, mygame.mybullet[0]);
		Assert.False(mygame.myaudio.mute);
		Assert.True(Play.Drew("[bg2]"));
		Assert.Equal("gun0", GameObject.Find("Gun_image").GetComponent<Gun_image>().q3.mainTexture.name);
		Host.Click(120, 380);
		Assert.Equal(0, Play.Count("tips(Clone)"));
	}

	[Fact]
	public void BackgroundFollowsStageAndTutorialUsesGunFive()
	{
		Play.Battle(0);
		Assert.True(Play.Drew("[bg1]"));
		Assert.Equal(5, player.no);
		Play.Battle(2);
		Assert.True(Play.Drew("[bg3]"));
	}

	[Fact]
	public void PauseStopsTimeAndEscapeEndsTheGame()
	{
		Play.Battle(1);
		mygame.isPause = true;
		Host.Wait(0.1f);
		Assert.Equal(0, Time.timeScale);
		Host.Key(KeyCode.Escape);
		Assert.True(Application.quitting);
	}

	[Fact]
	public void WavesSpawnAtPointsThenPlayTheNextQueue()
	{
		Play.Battle(1);
		Host.Wait(2);
		GameObject first = Play.Enemies().First(g => g.name != "xg10(Clone)");
		Assert.Contains(first.transform.position.y, new[] { 1f, -0.5f, -2f });
		Assert.Contains("to next level2", Play.Log(() => Host.Wait(24)));
		Assert.Equal(2, GameObject.Find("EnemyGenerate").GetComponent<EnemyGenerate>().curLevel);
	}

	[Fact]
	public void FiringShootsTowardMouseAtItsRateWithMuzzleAndHud()
	{
		Play.Battle(1);
		Play.Shoot(new Vector3(7, -0.5f, 0), 1);
		GameObject bullet = GameObject.Find("bullet0(Clone)");
		Assert.True(bullet.rigidbody.velocity.x > 0);
		Assert.True(Play.Count("gunfire(Clone)") > 0);
		// rate 0.2 s: five or six shots in a second
		Assert.InRange(player.fireNumber, 12, 13);
		Assert.Equal(982 + player.fireNumber, mygame.mybullet[0]);
		Assert.True(Play.Drew("\"" + player.fireNumber + "/982\""));
	}

	[Fact]
	public void ClipComesFromBulletPriceAndReloads()
	{
		Play.Battle(1, "gun", 3);
		Assert.Equal(GunData.bulletPrice[3, 2], player.fireNumber);
		Assert.Equal(40, player.fireNumbers);
		Play.Shoot(new Vector3(7, -0.5f, 0), 2);
		Assert.Equal(30, player.fireNumbers);
	}

	[Fact]
	public void LastBulletsOfReserveAndEmptyGun()
	{
		Play.Battle(1, "bullet_0", 5);
		Assert.Equal(5, player.fireNumber);
		Assert.Equal(0, player.fireNumbers);
		Play.Shoot(new Vector3(7, -0.5f, 0), 2);
		Assert.Equal(0, player.fireNumber);
		Assert.Equal(0, PlayerPrefs.GetInt("bullet_0"));
		Host.Wait(2);
		Play.Shoot(new Vector3(7, -0.5f, 0), 1);
		Assert.Equal(0, Play.Count("bullet0(Clone)"));
	}

	[Fact]
	public void BulletDamageFollowsGunLevel()
	{
		Play.Battle(1, "GUN_0_LV", 4);
		Play.Shoot(new Vector3(7, -0.5f, 0), 0.1f);
		boom1 b = GameObject.Find("bullet0(Clone)").GetComponent<boom1>();
		Assert.Equal(GunData.bulletHurt[0, 4], b.attackForce);
		Assert.Equal(0, b.no);
	}

	[Fact]
	public void VictoryPanelShowsResultsAndItsButtonSavesAndOpensNextStage()
	{
		Play.Battle(1);
		Play.Defend(200);
		Assert.Equal(1, Play.Count("vc(Clone)"));
		Host.Wait(0.1f);
		int won = mygame.mymoney - mygame.curMoney;
		Assert.True(won > 0);
		Assert.True(Play.Drew("label \"" + mygame.myscore + "\""));
		Assert.True(Play.Drew("label \"" + atmHp.curbusHp + "\""));
		Assert.True(Play.Drew("label \"" + won + "\""));
		int money = mygame.mymoney + atmHp.curbusHp;
		Host.Click(600, 390);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(money, PlayerPrefs.GetInt("player_money"));
		Assert.Equal(1, PlayerPrefs.GetInt("curlV"));
		Assert.True(Play.Drew("cell \"S2\""));
	}

	[Fact]
	public void LeftAloneBusFallsDefeatPausesAndButtonSavesMoney()
	{
		Play.Battle(1);
		for (int i = 0; i < 120 && Play.Count("loss(Clone)") == 0; i++) Host.Wait(1);
		Assert.True(atmHp.curbusHp < 1);
		Assert.True(Play.Drew("[loss_pic]"));
		Assert.Equal(0, Time.timeScale);
		mygame.mymoney = 77;
		Host.Click(600, 390);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(77, PlayerPrefs.GetInt("player_money"));
		Assert.True(Play.Drew("cell \"S1\""));
	}

	[Fact]
	public void BusDownAtTutorialAsksBillingOnceUnpaidGoesToBoot()
	{
		Play.Battle(0);
		atmHp.curbusHp = 0;
		string log = Play.Log(() => Host.Wait(4));
		Assert.Single(log.Split('\n'), l => l.StartsWith("doBilling"));
		Assert.Contains("-- level 0", log);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BusDownAtActivatedTutorialShowsDefeatPaidBillingResetsData()
	{
		Play.Battle(0);
		AndroidInternal.Instance.setActivateFlag(AndroidInternal.jihuoStr, true);
		atmHp.curbusHp = 0;
		Host.Wait(4);
		Assert.Equal(1, Play.Count("loss(Clone)"));
		Play.Battle(0);
		AndroidInternal.Instance.paid = true;
		atmHp.curbusHp = 0;
		Host.Wait(4);
		Assert.True(AndroidInternal.Instance.getActivateFlag(AndroidInternal.jihuoStr));
		Assert.Equal(100000, PlayerPrefs.GetInt("player_money"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void WinSavesProgressCurlVOnlyGrowsAndUnlocksStageGun()
	{
		Play.Battle(4);
		PlayerPrefs.SetInt("curlV", 6);
		mygame.isend = true;
		Host.Wait(0.1f);
		Assert.Equal(6, PlayerPrefs.GetInt("curlV"));
		Assert.Equal(4, PlayerPrefs.GetInt("finish"));
		Assert.Equal(1, PlayerPrefs.GetInt("GUN_2_LV"));
		Play.Battle(14);
		mygame.isend = true;
		Host.Wait(0.1f);
		Assert.Equal(14, PlayerPrefs.GetInt("curlV"));
		Assert.Equal(1, PlayerPrefs.GetInt("GUN_7_LV"));
	}

	[Fact]
	public void TutorialEndSavesNothing()
	{
		Play.Battle(0);
		mygame.mymoney = 555;
		mygame.isend = true;
		Host.Wait(0.1f);
		Assert.False(PlayerPrefs.HasKey("curlV"));
		Assert.False(PlayerPrefs.HasKey("gun"));
		Assert.NotEqual(555, PlayerPrefs.GetInt("player_money"));
	}
}
