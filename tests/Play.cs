using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test starts from a new phone: no prefs, not activated, unpaid, music on
static class Play
{
	public static void Fresh()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Random.seed = 1;
		Application.quitting = false;
		AndroidInternal.Instance = new AndroidInternal();
		EnemyGenerate.Stage = 0;
		Host.Start();
	}

	// a battle of the stage, with the title's first-run prefs
	public static void Battle(int stage)
	{
		Fresh();
		EnemyGenerate.Stage = stage;
		Host.Load(3);
	}

	public static bool Drew(string text) { return GUI.drawn.Any(d => d.Contains(text)); }

	public static GameObject[] Enemies() { return GameObject.FindGameObjectsWithTag("enemy"); }
}
