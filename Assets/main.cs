using UnityEngine;
using System.IO;//控制输出流和数据流
[ExecuteInEditMode]

public class main : MonoBehaviour {

	public Texture2D bg;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI()
	{
		// Stretched over the whole screen on every GUI pass. bg must be assigned first.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg, ScaleMode.StretchToFill,true, 0); 
	}
}
