/*
 * On a first run at stage 0, seeds PlayerPrefs with starting values for nine weapon levels, money
 * and per-weapon ammunition, writing only keys that are missing so saved progress stays as it is.
 * It then draws a full-screen picture, counts left mouse presses, and loads scene 2 once a press
 * has been counted.
 */
using UnityEngine;

public class gameNew : MonoBehaviour {
	
	public Texture2D manhua;
	public Texture2D manhua2; 
	
	//屏幕的点击次数
	public int trans;
	
	// Use this for initialization
	void Start () {
		
		trans=0;
		if(EnemyGenerate.Stage==0)
		{
			if (!PlayerPrefs.HasKey("GUN_0_LV"))
			{
				PlayerPrefs.SetInt("GUN_0_LV", 0);
			}

			if (!PlayerPrefs.HasKey("GUN_1_LV"))
			{
				PlayerPrefs.SetInt("GUN_1_LV", 0);
			}

			if (!PlayerPrefs.HasKey("GUN_2_LV"))
			{
				PlayerPrefs.SetInt("GUN_2_LV", 0);
			}

			if (!PlayerPrefs.HasKey("GUN_3_LV"))
			{
				PlayerPrefs.SetInt("GUN_3_LV", 1);
			}

			if (!PlayerPrefs.HasKey("GUN_4_LV"))
			{
				PlayerPrefs.SetInt("GUN_4_LV", 3);
			}

			if (!PlayerPrefs.HasKey("GUN_5_LV"))
			{
				PlayerPrefs.SetInt("GUN_5_LV", 1);
			}

			if (!PlayerPrefs.HasKey("GUN_6_LV"))
			{
				PlayerPrefs.SetInt("GUN_6_LV", 0);
			}

			if (!PlayerPrefs.HasKey("GUN_7_LV"))
			{
				PlayerPrefs.SetInt("GUN_7_LV", 0);
			}

			if (!PlayerPrefs.HasKey("GUN_8_LV"))
			{
				PlayerPrefs.SetInt("GUN_8_LV", 0);
			}
			
			if (!PlayerPrefs.HasKey ("player_money")) {
				PlayerPrefs.SetInt ("player_money", 0);
			}
			
			// Fills keys bullet_0 to bullet_8 when absent: index 0 gets 1000, index 5 gets 1500,
			// index 8 gets 3 and every other index gets 50.
			for(int i=0;i<9;i++)
			{
				if(!PlayerPrefs.HasKey ("bullet_"+i))
				{
					if(i==0)
					PlayerPrefs.SetInt("bullet_0",1000);
					else if(i==5)
					PlayerPrefs.SetInt ("bullet_5",1500);
					else if(i==8)
					PlayerPrefs.SetInt ("bullet_8",3);
					else
					PlayerPrefs.SetInt("bullet_"+i,50);
					
				}
			}
		}
		
	}
	
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			trans++;
		}
	}
	
	void OnGUI()
	{
		
	
		//绘制背景
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),manhua,ScaleMode.StretchToFill);
		// The test is for exactly one press, so a second click before the scene changes does not
		// call LoadLevel again.
		if(trans==1)
		{
			
			//画面1
			Application.LoadLevel(2);
		}
		
		
		
	}
	
}
