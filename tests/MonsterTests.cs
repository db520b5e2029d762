/*
 * Spawns single monsters into a quiet stage 1 battle and checks what each does to the bus hp,
 * which starts at 300. It also checks the chickens, the player, and the money and score paid on a
 * death. Shoot holds fire at a world point for some seconds. A destroyed object compares equal to
 * null in Unity, which the death checks rely on. The manager test keeps ManagementSprit alive, and
 * the last test scans the Assets folder against the game's types.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MonsterTests
{
	static GameObject Chicken(int i) { return GameObject.Find("chicken" + i); }

	[Fact]
	public void BusAttackerLowersBusHpAndDiesToBulletsForMoneyAndScore()
	{
		Play.Quiet(1);
		GameObject gw = Play.Spawn("GW1", -3, -0.5f);
		Host.Wait(3);
		Assert.True(atmHp.curbusHp < 300);
		Play.Shoot(gw.transform.position, 3);
		Host.Wait(1);
		Assert.True(gw == null);
		// Killing it pays 35 into both money and score.
		Assert.Equal(35, mygame.mymoney);
		Assert.Equal(35, mygame.myscore);
	}

	[Fact]
	public void KamikazeHitsTheBusOnceAndIsGone()
	{
		Play.Quiet(1);
		GameObject gw = Play.Spawn("GW2", -3, -0.5f);
		Host.Wait(3);
		Assert.True(gw == null);
		// It lands one hit of 31 and is destroyed without a second one.
		Assert.Equal(300 - 31, atmHp.curbusHp);
	}

	[Fact]
	public void BossAndSprayerWalkToTheBusAndLowerItsHp()
	{
		Play.Quiet(1);
		Play.Spawn("Boss", 8, 0);
		Play.Spawn("GW3", -2, -0.5f);
		Host.Wait(4);
		// the sprayer's hits only: 10 + 10 + stage
		Assert.Equal(300 - 21 * 2, atmHp.curbusHp, 21f);
		Host.Wait(10);
		// After 14 seconds the bus has lost more than five sprayer hits plus 51.
		Assert.True(atmHp.curbusHp < 300 - 21 * 5 - 51);
	}

	[Fact]
	public void ThiefCarriesChickenIntoTheDeadZone()
	{
		Play.Quiet(1);
		GameObject thief = Play.Spawn("xg01", 0, -2.5f);
		GameObject chicken = Chicken(0);
		Host.Wait(3);
		// A carried chicken is one parented to the thief.
		Assert.Equal(thief.transform, chicken.transform.parent);
		Host.Wait(12);
		Assert.True(thief == null);
		Assert.True(chicken == null);
	}

	[Fact]
	public void ThiefKilledWhileCarryingDropsChickenWhichWalksHome()
	{
		Play.Quiet(1);
		GameObject thief = Play.Spawn("xg02", -1, -2.5f);
		GameObject chicken = Chicken(0);
		Host.Wait(2);
		Assert.Equal(thief.transform, chicken.transform.parent);
		Play.Shoot(thief.transform.position, 1);
		Host.Wait(2);
		Assert.True(thief == null);
		Assert.Null(chicken.transform.parent);
		Assert.False(chicken.GetComponent<ChickenSprit>().isBeUp);
		Host.Wait(6);
		// The point (-3.5, -2.5, 0) is where the chicken ends up once it is back home.
		Assert.True(chicken.transform.position == new Vector3(-3.5f, -2.5f, 0));
	}

	[Fact]
	public void ChickenHuntersWalkInTheChickensDepth()
	{
		// Each name gets its own quiet battle, so earlier hunters never interfere.
		foreach (string name in new[] { "xg01", "xg02", "xg04", "xg06", "xg07", "xg10" })
		{
			Play.Quiet(1);
			GameObject hunter = Play.Spawn(name, 0, -2.5f);
			Host.Wait(1);
			Assert.Equal(0f, hunter.transform.position.z);
		}
	}

	[Fact]
	public void ChickenAttackerHitsItsChickenUntilItDies()
	{
		Play.Quiet(1);
		Play.Spawn("xg04", 0, -2.5f);
		ChickenSprit chicken = Chicken(0).GetComponent<ChickenSprit>();
		Host.Wait(4);
		Assert.True(chicken.Chicken_Boold < 30);
		Host.Wait(10);
		Assert.True(chicken == null);
	}

	[Fact]
	public void BomberReachingThePlayerStunsHimForThreeSeconds()
	{
		Play.Quiet(1);
		Play.Spawn("xg03", -4, -0.5f);
		Host.Wait(2);
		Renderer yun = GameObject.Find("yun").renderer;
		Assert.True(yun.enabled);
		// While stunned the player cannot fire, so holding fire at (7, 2) spawns no bullet.
		Assert.False(player.isFire);
		Play.Shoot(new Vector3(7, 2, 0), 1);
		Assert.Equal(0, Play.Count("bullet0(Clone)"));
		// At 4.5 seconds after the spawn, the stars' renderer is off and firing is allowed again.
		Host.Wait(2.5f);
		Assert.False(yun.enabled);
		Assert.True(player.isFire);
	}

	[Fact]
	public void BomberKilledByOneShotPaysOnce()
	{
		Play.Quiet(1);
		// Raising gun 0 to level 8 lets a 0.1 second shot kill at once, and the 27 below checks
		// that the reward is paid once.
		mygame.gunlvs[0] = 8;
		GameObject bomber = Play.Spawn("xg03", 4, -0.5f);
		Play.Shoot(bomber.transform.position, 0.1f);
		Host.Wait(3);
		Assert.True(bomber == null);
		Assert.Equal(27, mygame.mymoney);
		Assert.Equal(27, mygame.myscore);
	}

	[Fact]
	public void ShieldMonsterTakesHalfDamageOnceDefendingAndFires()
	{
		Play.Quiet(1);
		Enemy_NumNine_AI walking = Play.Spawn("xg09", 7, 2).GetComponent<Enemy_NumNine_AI>();
		// By Shoot's mapping, screen point (800, 144) is world point (8.333, 2), on the walking
		// monster's row.
		Host.Click(800, 144);
		Host.Wait(1);
		Assert.Equal(182 - 15, walking.Blood);
		Enemy_NumNine_AI defending = Play.Spawn("xg09", -2, -0.5f).GetComponent<Enemy_NumNine_AI>();
		Host.Wait(1.5f);
		Play.Shoot(defending.transform.position, 0.1f);
		Host.Wait(1);
		// Full damage is 15, as the walker shows, and defending halves a hit to 7.5.
		Assert.Equal(182 - 7.5f, defending.Blood);
		Assert.True(Play.Count("FirePre(Clone)") > 0);
	}

	[Fact]
	public void ManagerSpawnsItsListWhileUnderItsMaximum()
	{
		Play.Battle(1);
		Object.Destroy(GameObject.Find("EnemyGenerate"));
		foreach (GameObject e in Play.Enemies()) Object.Destroy(e);
		// With these three monsters and no generator, the manager spawns nothing for 25 seconds.
		for (int i = 0; i < 3; i++) Play.Spawn("xg09", 7, i);
		Host.Wait(25);
		Assert.Equal(0, Play.Count("xg10(Clone)"));
		// Once all enemies are gone, an xg10 appears within 0.1 seconds and another one within 21
		// seconds more.
		foreach (GameObject e in Play.Enemies()) Object.Destroy(e);
		Host.Wait(0.1f);
		GameObject first = GameObject.Find("xg10(Clone)");
		Assert.Equal(1, Play.Count("xg10(Clone)"));
		Host.Wait(21);
		Assert.Contains(Play.Enemies(), g => g.name == "xg10(Clone)" && g != first);
	}

	// Unity attaches a script only from the file of its class's name
	[Fact]
	public void EveryScriptIsInAFileOfItsClassName()
	{
		string root = System.AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "Game.csproj"))) root = Path.GetDirectoryName(root);
		string[] files = Directory.GetFiles(Path.Combine(root, "Assets"), "*.cs", SearchOption.AllDirectories).Select(Path.GetFileNameWithoutExtension).ToArray();
		// Every MonoBehaviour subclass in the game assembly must match a script file name.
		Assert.All(typeof(ManagementSprit).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour))), t => Assert.Contains(t.Name, files));
	}
}
