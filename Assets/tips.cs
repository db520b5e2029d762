/*
 * Shows a lower-left button; clicking it destroys this tip object.
 */
using UnityEngine;

public class tips : MonoBehaviour {

public GUIStyle stTip1;

void OnGUI()
{ 
	if (GUI.Button(new Rect(Screen.width *0.05f,Screen.height *0.74f, Screen.width *0.2f, Screen.height *0.1f), "", stTip1))
{
	Destroy(gameObject);
}
}	
}
