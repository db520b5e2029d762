/*
 * Plays its own clip "huoyan" once, then destroys itself after waiting for the clip's length.
 */
using UnityEngine;
using System.Collections;

public class FireSprit : MonoBehaviour {
	
	IEnumerator Start(){
			animation.wrapMode = WrapMode.Loop;
				animation["huoyan"].wrapMode = WrapMode.Once;
				animation.Play("huoyan");
				yield return new WaitForSeconds(animation["huoyan"].length);
				
				Destroy(this.gameObject);
		}
}
