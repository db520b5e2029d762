/*
 * Holds the session state in static fields that other scripts read and change: weapon levels,
 * ammunition, money, score, and the pause and end flags. Start loads them from PlayerPrefs. Update
 * turns isPause into Time.timeScale. Once isend is true, outside stage 0, a coroutine writes the
 * state back, records progress when scene 3 is loaded, and unlocks a weapon on even stages. Escape
 * calls AndroidInternal.gameExit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class mygame : MonoBehaviour {

	//枪的等级纹理
	public static int[] gunlvs;
	//金钱值
	public static int mymoney;
	
	//击杀数
	public static int myscore;
	//枪的子弹值
	public static int[] mybullet;
	
	//关卡显示
	public GUIStyle B;
	
	//暂停标记
	public static bool isPause;
	
	//当前伤害值
	public static int Wc;
	
	public static bool isend;
	
	public static bool isbuy;
	
	public static int  eggCount;
	//定义音频组件
	public static AudioSource myaudio;
	
	/// <summary>
	/// These keep the score and money as loaded in Start, so other scripts can subtract them to get
	/// this stage's gain.
	/// </summary>
	public static int curScore;
	public static int curMoney;
	// Use this for initialization
	void Awake () {
	}

void Start()
{
	isbuy=false;
	myaudio=GetComponent<AudioSource>();
	
		// A missing audio key reads as 0, so sound is unmuted by default.
		if (PlayerPrefs.GetInt ("audio") == 0) {
			myaudio.mute = false;
		} else {
			myaudio.mute = true;
		}
		
	
	isPause=false;
	eggCount=5;
	isend=false;
	gunlvs=new int[9];
		mybullet=new int[9];
		
		for(int i=0;i<9;i++)
		{
			gunlvs[i]=PlayerPrefs.GetInt("GUN_"+i+"_LV");
			
			
			mybullet[i]=PlayerPrefs.GetInt("bullet_"+i);
			// A negative stored count is clamped to 0.
			if (mybullet[i]<1) 
			{
				mybullet[i]=0;
				
			}
		}
		
		
		mymoney=PlayerPrefs.GetInt("player_money");
		curMoney=PlayerPrefs.GetInt("player_money");
		//击杀数
		
		
		myscore=PlayerPrefs.GetInt("player_score");
		curScore=PlayerPrefs.GetInt("player_score");
		
		
}

	// Update is called once per frame
	void Update () {
		
		//判断暂停
		if(isPause)
			Time.timeScale=0;
		if(!isPause)
			Time.timeScale=1;
		
		
		//判断如果战斗失败，数据刷新
		//再次 判断如果不为引导关卡，游戏失败就刷新
		if(isend)
		{
			// Stage 0 is excluded, so a loss there saves nothing.
			if(EnemyGenerate.Stage != 0)
			StartCoroutine(mydate());
		}
		
		//判断键值
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			AndroidInternal.Instance.gameExit();
			
		}
	}
	
	
	
	void OnGUI(){
		
		GUI.depth=5;
	}
	
	IEnumerator mydate()  {
		
		
		//保存金钱值
		PlayerPrefs.SetInt("player_money",mymoney);
		//保存枪口值击杀数
		PlayerPrefs.SetInt("player_score",myscore);
		
		//保存使用过的枪
		PlayerPrefs.SetInt("gun",player.no);
		
		
		for(int i=0;i<9;i++)
		{
			PlayerPrefs.SetInt("GUN_"+i+"_LV",gunlvs[i]);
			PlayerPrefs.SetInt("bullet_"+i,mybullet[i]);
		}
		
		//必须得判断是不是同时满足 当前场景为3，另外还有游戏失败为true
		if((Application.loadedLevel==3)&&isend)
		{
			// curlV only ever rises: a stored 3 becomes 5 at stage 5, but stays 3 at stage 2.
			PlayerPrefs.SetInt("finish",EnemyGenerate.Stage);
			
			//当前过几关
			if(PlayerPrefs.GetInt("curlV")<EnemyGenerate.Stage)
			{
				PlayerPrefs.SetInt("curlV",EnemyGenerate.Stage);
			}
			
		}
		
			//自动开启枪支
			if(EnemyGenerate.Stage==2&&gunlvs[1]<1)
				PlayerPrefs.SetInt("GUN_1_LV",1);
			// On stages 2, 4 and so on up to 14, the weapon at index stage/2 is set to level 1 if
			// it is still below 1. These writes come after the loop, so they replace the level it
			// just saved.
			if(EnemyGenerate.Stage==4&&gunlvs[2]<1)
				PlayerPrefs.SetInt("GUN_2_LV",1);
			if(EnemyGenerate.Stage==6&&gunlvs[3]<1)
				PlayerPrefs.SetInt("GUN_3_LV",1);
			if(EnemyGenerate.Stage==8&&gunlvs[4]<1)
				PlayerPrefs.SetInt("GUN_4_LV",1);
			if(EnemyGenerate.Stage==10&&gunlvs[5]<1)
				PlayerPrefs.SetInt("GUN_5_LV",1);
			if(EnemyGenerate.Stage==12&&gunlvs[6]<1)
				PlayerPrefs.SetInt("GUN_6_LV",1);
			if(EnemyGenerate.Stage==14&&gunlvs[7]<1)
				PlayerPrefs.SetInt("GUN_7_LV",1);
		
		// A one-second wait comes after all the writes, and nothing follows it.
		yield return new WaitForSeconds(1f);
		
		
		
	}
}
