/*
 * Plays the clip "dun" once on DunGameObject, then destroys this object after waiting for the
 * clip's length.
 */
using UnityEngine;
using System.Collections;

public class Dunsprit : MonoBehaviour {
		public GameObject DunGameObject;
		IEnumerator Start(){
				DunGameObject.animation.wrapMode = WrapMode.Loop;
				DunGameObject.animation["dun"].wrapMode = WrapMode.Once;
				DunGameObject.animation.Play("dun");
				yield return new WaitForSeconds(DunGameObject.animation["dun"].length);
				
				Destroy(this.gameObject);
		}
}
