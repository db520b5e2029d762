/*
 * Draws an activation prompt with yes and no buttons. Yes starts billing through AndroidInternal.
 * No clears the activation flag, creates a new shop object and removes this prompt. jieshuo
 * handles success: it sets the flag and then resets the saved progress before loading scene 2.
 * shibai handles failure by loading scene 1.
 */
using UnityEngine;
using System.Collections;

public class jihuo : MonoBehaviour {

	//显示关卡的go
	public GameObject selStage;
	
	//显示商店的go
	public GameObject shop;
	//背景的纹理
	public GUIStyle st_buy;
	
	
	public GUIStyle st_y;
	public GUIStyle st_n;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	
	//激活界面
	void OnGUI()
	{
		
		
		//表示内部的内容
		//文字
		
		GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.4f,Screen.width*0.5f,Screen.height*0.15f), string.Empty, st_buy);
		
		//yes按钮
		if(GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.6f,Screen.width*0.1f,Screen.height*0.1f), string.Empty, st_y))
		{
			//购买是否成功
			AndroidInternal.Instance.doBilling(false,AndroidInternal.jihuoStr);
			
		}
		
		
		// The shop is created before this object is destroyed, so the shop screen takes over in
		// the same GUI pass.
		if(GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.6f,Screen.width*0.1f,Screen.height*0.1f), string.Empty, st_n))
		{
			//如果不免费的话，设置免费
			AndroidInternal.Instance.setActivateFlag(AndroidInternal.jihuoStr,false);
			//重新打开商店
			Instantiate(shop, Vector3.zero, Quaternion.identity);
			
			//先删除自身
			Destroy(gameObject);
		}
		
		
	}
	
	
	/// <summary>
	/// The flag is set before the coroutine runs, so the activation is recorded even though the
	/// data reset finishes a frame later.
	/// </summary>
	public void jieshuo(){
		
		//设置购买成功
		AndroidInternal.Instance.setActivateFlag(AndroidInternal.jihuoStr,true);
		StartCoroutine(newdate());
	}
	
	
	public void shibai(){Application.LoadLevel(1);}
	
	//关卡刷新
	IEnumerator newdate()
	{
		
		
		print("new date");
		// Weapons 0 and 8 start at level 1 and all others at 0. Score, the chosen gun and the
		// finish marker are reset to 0, and money is set to 100000.
		PlayerPrefs.SetInt("GUN_0_LV",1);
			PlayerPrefs.SetInt("GUN_1_LV",0);
			PlayerPrefs.SetInt("GUN_2_LV",0);
			PlayerPrefs.SetInt("GUN_3_LV",0);
			PlayerPrefs.SetInt("GUN_4_LV",0);
			PlayerPrefs.SetInt("GUN_5_LV",0);
			PlayerPrefs.SetInt("GUN_6_LV",0);
			PlayerPrefs.SetInt("GUN_7_LV",0);
			PlayerPrefs.SetInt("GUN_8_LV",1);
		
			
		
			PlayerPrefs.SetInt("player_score",0);
		
			
			
			PlayerPrefs.SetInt("player_money",100000);
			
			PlayerPrefs.SetInt("gun",0);
			PlayerPrefs.SetInt("finish",0);
			
			// Unlike gameNew, this loop overwrites ammunition whether or not it exists: bullet_0
			// gets 500, bullet_8 gets 3 and all the rest get 20.
			for(int i=0;i<9;i++)
			{
				if(i==0)
					PlayerPrefs.SetInt("bullet_0",500);
				else if(i==8)
					PlayerPrefs.SetInt("bullet_8",3);
				else
					PlayerPrefs.SetInt("bullet_"+i,20);
				
			}
		
			
			  // Waits one frame after the writes before loading scene 2.
			  yield return null;
		
		Application.LoadLevel(2);
			
			
	}
}
