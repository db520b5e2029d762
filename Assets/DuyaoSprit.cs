/*
 * Plays the clip "duyao" once on DuyaoGameObject, then destroys this object after waiting for the
 * clip's length.
 */
using System.Collections;
using UnityEngine;

public class DuyaoSprit : MonoBehaviour {
		public GameObject DuyaoGameObject;
		IEnumerator Start(){
			DuyaoGameObject.animation.wrapMode = WrapMode.Loop;
			DuyaoGameObject.animation["duyao"].wrapMode = WrapMode.Once;
			DuyaoGameObject.animation.Play("duyao");
			yield return new WaitForSeconds(DuyaoGameObject.animation["duyao"].length);

			Destroy(this.gameObject);
		}
}
