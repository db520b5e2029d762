/*
 * Plays qhuohua once at double speed and destroys the object after half of the clip's length,
 * which is the time the clip takes at that speed.
 */
using UnityEngine;
using System.Collections;

public class huohua : MonoBehaviour {
	
	public Transform  animat;
	
	// Use this for initialization
	void Start () {
		
		animat.animation.wrapMode=WrapMode.Once;
    
		animat.animation["qhuohua"].speed=2f;
		
		StartCoroutine(myhuohua());
		
		
	}
	
	
	void Update () {
		
	    StartCoroutine(myhuohua());
		
	}
	
	IEnumerator myhuohua()
	{
		animat.animation.Play ("qhuohua");
		
		yield return new WaitForSeconds(animat.animation["qhuohua"].length/2f);
		
		Destroy(gameObject);
		
		
	}
}
