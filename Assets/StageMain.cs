/*
 * Draws a stage-select screen with Unity's immediate-mode GUI. Start locks stages from the saved
 * "curlV" value, copies the locks into GunData.stagelock and builds two button pages, one for
 * stages 1–21 and one for 22–40. OnGUI draws the page, back and main buttons, and the current
 * page's grid unless the game is paused. Picking an unlocked cell sets EnemyGenerate.Stage and
 * loads scene 3.
 */
using UnityEngine;
using System.Xml.Serialization;

[ExecuteInEditMode]
public class StageMain : MonoBehaviour
{
	public int selGridInt2 = 0;

	public int selGridInt3 = 0;

	public GUIContent[] gui_stage1;

	public GUIContent[] gui_stage2;

	public Texture images;

	public GUIStyle mystyle;

	public GUIStyle st_B;

	public GUIStyle st_fanye2;

	public Texture2D image_back;

	public bool[] isLock;

	public	bool o_t;

	public Texture2D fanye;

	public Texture2D fanye2;

	public Texture2D shop ;

	public GameObject main ;

	public GUIStyle back_st ;

	public GUIStyle back_main;

	public float jindu;

	public GameObject gsStore ;

	public Texture2D bg;

	public Texture[] gus ;
	void Start()
	{
		o_t=true;
		// Forty entries match GunData.stagelock's columns and the 21 plus 19 cells of the two
		// pages.
		isLock=new bool[40];
		for (int i=0; i<isLock.Length; i++) {
				
			// A stage index is open when it is no more than curlV; for example, curlV 2 opens
			// indexes 0–2 (stages 1–3), and a missing key reads as 0.
			if(i<PlayerPrefs.GetInt("curlV")+1)
			{
				isLock[i]=false;
			}
			else
			{
				isLock[i]=true;
			}

			GunData.stagelock[0,i]=isLock[i];

		}

		isLock[0]=false;

		gui_stage1=new GUIContent[21] ;
		for(int i=0;i<gui_stage1.Length;i++)
		{
				if(isLock[i])
				{
						// A locked odd index from 1 to 13 shows gus[(i-1)/2], so i=5 shows gus[2];
						// other locked cells show the shared image.
						if(i==1)
							gui_stage1[i]=new GUIContent(gus[0]);
						else if(i==3)
							gui_stage1[i]=new GUIContent(gus[1]);
						else if(i==5)
							gui_stage1[i]=new GUIContent(gus[2]);
						else if(i==7)
							gui_stage1[i]=new GUIContent(gus[3]);
						else if(i==9)
							gui_stage1[i]=new GUIContent(gus[4]);
						else if(i==11)
							gui_stage1[i]=new GUIContent(gus[5]);
						else if(i==13)
							gui_stage1[i]=new GUIContent(gus[6]);
						else
							gui_stage1[i]=new GUIContent(images);
				}
				else
				{
					gui_stage1[i]=new GUIContent("S"+(i+1));
				}
		}

		gui_stage2=new GUIContent[19] ;
		for(int i=0;i<gui_stage2.Length;i++)
		{
			// Cell i here is stage index i+21, so cell 0 is stage 22.
			if(isLock[i+21])
			{
				gui_stage2[i]=new GUIContent(images);
			}
			else
			{
				gui_stage2[i]=new GUIContent("S"+(i+22));
			}
		}
	}

	void OnGUI()
	{
		GUI.depth=1;

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), bg, ScaleMode.StretchToFill,true, 0); 

		// With only two pages, either arrow simply flips o_t.
		if(GUI.Button (new Rect(0, Screen.height*0.45f, Screen.width*0.1f, Screen.height*0.15f), fanye,st_B))
		{
			o_t=!o_t;
		}
		if(GUI.Button (new Rect(Screen.width*0.9f, Screen.height*0.45f, Screen.width*0.1f, Screen.height*0.15f), fanye2,st_fanye2))
		{
			 o_t=!o_t;
		}
		if(GUI.Button(new Rect(Screen.width*0.77f,Screen.height*0.9f,Screen.width*0.22f,Screen.height*0.11f),(""),back_st))
		{
			// The check keeps repeated clicks from creating more copies; timeScale 0 pauses play
			// while this selector destroys itself.
			if(GameObject.FindGameObjectWithTag("GUI")==null)
			{
				Instantiate(main,Vector3.zero,Quaternion.identity);
				Time.timeScale=0;
				main.transform.position=Vector3.zero;
				Destroy(gameObject);
			}

		}

		if(GUI.Button(new Rect(Screen.width*0.015f,Screen.height*0.01f,Screen.width*0.18f,Screen.height*0.16f),(""),back_main))
		{
		
			if(GameObject.FindGameObjectWithTag("GUI")==null)
			{
				 Application.LoadLevel(1);
			}

		}



		// While paused, neither grid is drawn, so no stage can start.
		if(!(mygame.isPause))
		{




		if (o_t) {
			selGridInt2 = GUI.SelectionGrid(new Rect(Screen.width*0.1f,Screen.height*0.22f,Screen.width*0.8f,Screen.height*0.6f), selGridInt2, gui_stage1, 7,mystyle);
			
			
			if (GUI.changed)
			{
					print ("you get" + selGridInt2);
					if(!isLock[selGridInt2])
					{
						// Grid index 0 is stage 1.
						EnemyGenerate.Stage=selGridInt2+1;
						mygame.isend=true;
						Application.LoadLevel(3);
						jindu=Application.GetStreamProgressForLevel(2);
						print(jindu+"");
					}
			}
		}
	
		if (!o_t) {
			selGridInt3 = GUI.SelectionGrid(new Rect(Screen.width*0.1f,Screen.height*0.22f,Screen.width*0.8f,Screen.height*0.6f), selGridInt3, gui_stage2, 7,mystyle);
				
				if (GUI.changed)
				{
					print ("you get" + selGridInt3);
					if(!isLock[selGridInt3+21])
					{
						// Adding 22 continues the numbering after the first page's 21 stages.
						EnemyGenerate.Stage=selGridInt3+22;
						mygame.isend=true;
						Application.LoadLevel(3);
						jindu=Application.GetStreamProgressForLevel(2);
						print(jindu+"");
					}
				}
		}

		}

	

	}
}
