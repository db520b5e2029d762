using UnityEngine;

public class Backdrop : MonoBehaviour {

	//背景图片
	public Texture2D image;

	void OnGUI()
	{
		// A higher depth draws further back, so OnGUI calls with a lower depth paint over this.
		GUI.depth=10;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), image, ScaleMode.StretchToFill);
	}
}
