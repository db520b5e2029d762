/*
 * Seeds default gun upgrade levels. In Awake, each GUN_n_LV key from 0 to 8 that is missing gets 1
 * for gun 0 and 0 for the others, and saved levels that already exist are left untouched. Start
 * and Update do nothing.
 */
using UnityEngine;

public class weaponManage : MonoBehaviour {

	public void Awake()
	{
		if(!PlayerPrefs.HasKey("GUN_0_LV"))
		{
		PlayerPrefs.SetInt("GUN_0_LV",1);
		}
		if(!PlayerPrefs.HasKey("GUN_1_LV"))
		{
		PlayerPrefs.SetInt("GUN_1_LV",0);
		}
		if(!PlayerPrefs.HasKey("GUN_2_LV"))
		{
		PlayerPrefs.SetInt("GUN_2_LV",0);
		}
		if(!PlayerPrefs.HasKey("GUN_3_LV"))
		{
		PlayerPrefs.SetInt("GUN_3_LV",0);
		}
		
		if(!PlayerPrefs.HasKey("GUN_4_LV"))
		{
		PlayerPrefs.SetInt("GUN_4_LV",0);
		}
		if(!PlayerPrefs.HasKey("GUN_4_LV"))
		{
		PlayerPrefs.SetInt("GUN_4_LV",0);
		}
		if(!PlayerPrefs.HasKey("GUN_5_LV"))
		{
		PlayerPrefs.SetInt("GUN_5_LV",0);
		}
		if(!PlayerPrefs.HasKey("GUN_6_LV"))
		{
		PlayerPrefs.SetInt("GUN_6_LV",0);
		}
		if(!PlayerPrefs.HasKey("GUN_7_LV"))
		{
		PlayerPrefs.SetInt("GUN_7_LV",0);
		}
		if(!PlayerPrefs.HasKey("GUN_8_LV"))
		{
		PlayerPrefs.SetInt("GUN_8_LV",0);
		}
		}
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
