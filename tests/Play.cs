using Action = System.Action;
using Console = System.Console;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// drives the example's scenes as a player would; each test starts from a new phone: no prefs, unpaid
static class Play
{
	public static void Fresh(bool music = true)
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		// A fixed seed makes waves come the same in every run.
		Random.seed = 1;
		Application.quitting = false;
		AndroidInternal.Instance = new AndroidInternal();
		AndroidInternal.Instance.musicSetting = music;
		EnemyGenerate.Stage = 0;
		Host.Start();
	}

	// a battle of the stage, after boot and title (and a pref of the test's), its first reload done
	public static void Battle(int stage, string pref = null, int value = 0)
	{
		Fresh();
		// Set before the load so the battle scene reads it.
		if (pref != null) PlayerPrefs.SetInt(pref, value);
		EnemyGenerate.Stage = stage;
		Host.Load(3);
		Host.Wait(1.2f);
	}

	// the battle without waves: only the monsters a test spawns
	public static void Quiet(int stage)
	{
		Battle(stage);
		Object.Destroy(GameObject.Find("EnemyGenerate"));
		Object.Destroy(GameObject.Find("ManagementSprit"));
		foreach (GameObject e in Enemies()) Object.Destroy(e);
		// Destroy takes effect at the end of a frame; the zero wait lets the removals land before
		// a test spawns.
		Host.Wait(0);
	}

	// a monster of the stage's queues, turned to walk left as at a spawn point
	public static GameObject Spawn(string name, float x, float y)
	{
		// First throws if no queue holds a monster of that name.
		GameObject prefab = Object.FindObjectsOfType(typeof(EnemyQueue)).Cast<EnemyQueue>().SelectMany(q => q.queue).First(g => g.name == name);
		return (GameObject)Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.Euler(0, 180, 0));
	}

	/// <summary>
	/// World to screen: x 0 lands at 400 and x ±8.333 at 800 or 0; y 0 lands at 240, and y 5 at 0.
	/// </summary>
	public static void Shoot(Vector3 at, float seconds) { Host.Hold((at.x / 8.333f + 1) * 400, 240 - at.y * 48, seconds); }

	public static bool Drew(string text) { return GUI.drawn.Any(d => d.Contains(text)); }

	public static GameObject[] Enemies() { return GameObject.FindGameObjectsWithTag("enemy"); }

	public static int Count(string name) { return Engine.Scene().Count(g => g.name == name); }

	// what the game logged while it ran
	public static string Log(Action run)
	{
		TextWriter before = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// Restored even if run throws, so later tests still print to the real console.
		try { run(); } finally { Console.SetOut(before); }
		return log.ToString();
	}

	// fire at the leftmost monster on screen until the time is out or a panel shows
	public static void Defend(float seconds)
	{
		for (float t = 0; t < seconds && Count("vc(Clone)") + Count("loss(Clone)") == 0; t += 0.5f)
		{
			GameObject e = Enemies().Where(g => g.transform.position.x > -3.9f && g.transform.position.x < 8).OrderBy(g => g.transform.position.x).FirstOrDefault();
			if (e == null) Host.Wait(0.5f);
			else Shoot(e.transform.position, 0.5f);
		}
	}
}
