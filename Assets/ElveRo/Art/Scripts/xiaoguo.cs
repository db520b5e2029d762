using UnityEngine;
using System.Collections;

public class xiaoguo : MonoBehaviour {

	public GameObject animat;
	// Use this for initialization
	void Start () {
	animat.animation.wrapMode = WrapMode.Once;
	animat.animation.playAutomatically = true;
	StartCoroutine(MyUpdate());
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	IEnumerator MyUpdate(){
		animat.animation.Play("guang0");
		// Waits one full clip length, then destroys this object, not only animat.
		yield return new WaitForSeconds(animat.animation["guang0"].length);
		Destroy(gameObject);
	}
}
