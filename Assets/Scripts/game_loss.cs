/*
 * Shows the defeat panel with the failed stage number, and its button saves the current money and
 * returns to scene 2.
 */
using UnityEngine;

public class game_loss : MonoBehaviour {
	
	public Texture2D loss_pic;
	
	public GUIStyle style_vc;
	
	//显示文字的样式
	public GUIStyle st_lable;
	// Use this for initialization
	void Start () {
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void OnGUI()
	{
		// This is set on every GUI pass, and mygame.Update turns it into a timeScale of 0, so the
		// game stays frozen while the panel is shown.
		mygame.isPause=true;
		if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.75f,Screen.width*0.22f,Screen.height*0.12f), string.Empty, style_vc))
		{
				
				PlayerPrefs.SetInt("player_money",mygame.mymoney);
				Application.LoadLevel(2);
			
		}
		
		//结算时显示的图片
		GUI.DrawTexture(new Rect(Screen.width*0.15f,Screen.height*0.15f,Screen.width*0.65f,Screen.height*0.65f),
				loss_pic,ScaleMode.StretchToFill);
		//显示你当前失败的关卡
		GUI.Label(new Rect(Screen.width*0.48f,Screen.height*0.3f,Screen.width*0.1f,Screen.height*0.1f), string.Empty+EnemyGenerate.Stage,st_lable);
	
	}
}
