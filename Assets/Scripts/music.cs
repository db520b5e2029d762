/*
 * Copies AndroidInternal's music setting into the PlayerPrefs key audio, with 0 for on and 1 for
 * off. mygame reads that key to mute its AudioSource, and the scene then moves on to scene 1.
 */
using UnityEngine;

public class music : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		//设置背景音乐
		Debug.Log("AndroidInternal.Instance.isMusicEnabled() = "+AndroidInternal.Instance.isMusicEnabled());
		
		//判断是否开启音乐
		//开启音乐
		if (AndroidInternal.Instance.isMusicEnabled()) {
			
			
			PlayerPrefs.SetInt("audio",0);
		}
		
		
		else {
			
			PlayerPrefs.SetInt("audio",1);
		}
		
		
		
		//加载下一个场景
		Application.LoadLevel(1);
	}
}
