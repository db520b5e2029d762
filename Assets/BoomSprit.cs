/*
 * Plays the clip "baozha" once on BoomAnimation, waits for that clip's length, then destroys this
 * object, so the effect removes itself after a single play.
 */
using UnityEngine;
using System.Collections;

public class BoomSprit : MonoBehaviour {
		public GameObject BoomAnimation;
		IEnumerator Start(){
			BoomAnimation.animation.wrapMode = WrapMode.Loop;
			// Every clip loops by default; only this one is set to play once, so the wait below
			// matches one run of it.
			BoomAnimation.animation["baozha"].wrapMode = WrapMode.Once;
			BoomAnimation.animation.CrossFade("baozha");
			yield return new WaitForSeconds(BoomAnimation.animation["baozha"].length);
			Destroy(this.gameObject);
		}
	void Update () {
	
	}
	IEnumerator Boom_Update(){
		BoomAnimation.animation.CrossFade("baozha");
		yield return new WaitForSeconds(BoomAnimation.animation["baozha"].length);
		Destroy(this.gameObject);
	}
}
