/*
 * Checks that spawned effects remove themselves and that model scripts set up their animations.
 * Effect prefabs are read from monsters spawned into a quiet stage 1 battle and from the player
 * object. Each prefab is cloned, then its clones are counted by name at 0.2 and 1.7 seconds.
 */
using UnityEngine;
using Xunit;

public class EffectTests
{
	[Fact]
	public void EffectsEndThemselves()
	{
		Play.Quiet(1);
		GameObject gw1 = Play.Spawn("GW1", 8, 3), xg03 = Play.Spawn("xg03", 8, 3), xg07 = Play.Spawn("xg07", 8, 3), xg08 = Play.Spawn("xg08", 8, 3), xg10 = Play.Spawn("xg10", 8, 3);
		GameObject[] effects = {
			gw1.GetComponent<EnemyAI01>().firework,
			xg03.GetComponent<Enemy_NumThree_AI>().BoomPre,
			xg07.GetComponent<Enemy_NumSeven_AI>().FirePre,
			xg08.GetComponent<Enemy_NumEigth_AI>().FirePre,
			xg10.GetComponent<Enemy_NumTen_AI>().FirePre,
			GameObject.Find("zhujue").GetComponent<player>().Gun_Fire[0],
			GameObject.Find("zhujue").GetComponent<player>().bullet[0].GetComponent<boom1>().boom,
		};
		// Unity names each copy after its prefab plus "(Clone)", which is the name Count looks for
		// below.
		foreach (GameObject e in effects) Object.Instantiate(e, Vector3.zero, Quaternion.identity);
		Host.Wait(0.2f);
		Assert.All(effects, e => Assert.Equal(1, Play.Count(e.name + "(Clone)")));
		// At 1.7 seconds after cloning, every effect must be gone.
		Host.Wait(1.5f);
		Assert.All(effects, e => Assert.Equal(0, Play.Count(e.name + "(Clone)")));
	}

	[Fact]
	public void ModelScriptsSetUpTheirAnimationsAndStunStarsFaceTheCamera()
	{
		Play.Quiet(1);
		Animation five = Play.Spawn("xg5", 8, 3).transform.Find("model").animation;
		Animation six = Play.Spawn("xg06", 8, 3).transform.Find("model").animation;
		Host.Wait(0.1f);
		Assert.Equal(2, five["xg_siwang"].layer);
		Assert.Equal(WrapMode.Loop, six["xg05_xingzou"].wrapMode);
		Transform yun = GameObject.Find("yun").transform;
		Vector3 toCamera = Camera.main.transform.position - yun.position;
		// Rotating the z axis gives the stun stars' forward direction, which must lie within one
		// degree of the line to the camera.
		Assert.True(Vector3.Angle(yun.rotation * new Vector3(0, 0, 1), toCamera) < 1);
	}
}
