// Stand-in for the phone side of the game: the Android bridge and its billing SDK, which can't be had here.
// Billing answers NOT PAID: it sends "shibai" to the scene's objects, as the phone side would.
// Only a test's own call (the internal flag paid) makes it answer "jieshuo"; no start, setting or scene can.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

[assembly: InternalsVisibleTo("GameTests")]

public class AndroidInternal {

	public static AndroidInternal Instance = new AndroidInternal();

	//激活的计费点
	public static string jihuoStr = "001";

	//手机的音乐设置
	public bool musicSetting = true;

	internal bool paid;

	Dictionary<string, bool> activateFlags = new Dictionary<string, bool>();

	public bool getActivateFlag(string index)
	{
		bool flag;
		return activateFlags.TryGetValue(index, out flag) && flag;
	}

	public void setActivateFlag(string index, bool flag)
	{
		activateFlags[index] = flag;
	}

	public bool isMusicEnabled()
	{
		return musicSetting;
	}

	public void gameExit()
	{
		Application.Quit();
	}

	public void doBilling(bool repeat, string index)
	{
		Debug.Log("doBilling " + index + ": " + (paid ? "paid" : "not paid"));
		foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject)))
		{
			go.SendMessage(paid ? "jieshuo" : "shibai");
		}
	}
}
