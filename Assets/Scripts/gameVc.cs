/*
 * Shows the victory settlement panel. Start plays a sound through the AudioSource that mygame
 * shares statically, so mygame.Start must already have run. Each GUI pass draws the stage, score,
 * remaining bus hp and the money earned this stage. The button saves money and progress and then
 * loads scene 2.
 */
using UnityEngine;

public class gameVc : MonoBehaviour {
	
	//结算的纹理
	public  Texture2D game_vc;
	public  GUIStyle style_vc;
	public  AudioClip vc_audio;
	
	//显示结算剩余的钱的lable位置
	public  GUIStyle vc_lable;
	// Use this for initialization
	void Start () {
		
	mygame.myaudio.PlayOneShot(vc_audio);
	
	
	}
	

void Update () {
		
		
		
	}

/// <summary>
/// The reward adds the bus's remaining hp to the money held now, e.g. 1200 money plus 80 hp saves
/// 1280 as player_money.
/// </summary>
void OnGUI(){
		
	//结算后显示的面板
	
		if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.75f,Screen.width*0.22f,Screen.height*0.12f), string.Empty, style_vc))
		{
			//额外添加上bus剩余的hp值
				int  newMoney =mygame.mymoney+atmHp.curbusHp;
				//更新货币值
				PlayerPrefs.SetInt("player_money",newMoney);
				PlayerPrefs.SetInt("finish",EnemyGenerate.Stage);
			Application.LoadLevel(2);
		}
		
		
		
		
		//结算面板
		GUI.DrawTexture(new Rect(Screen.width*0.15f,Screen.height*0.15f,Screen.width*0.65f,Screen.height*0.65f),
				game_vc,ScaleMode.StretchToFill);
		
		
		//一下显示 关卡击杀数bus剩下的hp剩下的钱
		
		GUI.Label(new Rect(Screen.width*0.48f,Screen.height*0.29f,Screen.width*0.1f,Screen.height*0.1f), string.Empty+EnemyGenerate.Stage,vc_lable);
		GUI.Label(new Rect(Screen.width*0.47f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.1f), string.Empty+mygame.myscore,vc_lable);
		// The label after this one shows mymoney minus curMoney, and curMoney holds the amount
		// loaded at start, so 1200 against a starting 1000 shows 200.
		GUI.Label(new Rect(Screen.width*0.47f,Screen.height*0.43f,Screen.width*0.2f,Screen.height*0.1f), string.Empty+atmHp.curbusHp,vc_lable);
		
		//显示剩余的钱数
		
		GUI.Label(new Rect(Screen.width*0.47f,Screen.height*0.51f,Screen.width*0.2f,Screen.height*0.1f), string.Empty+(mygame.mymoney-mygame.curMoney),vc_lable);
	
	
	}
}
