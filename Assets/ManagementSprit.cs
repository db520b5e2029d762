/*
 * Spawns each EnemyPre prefab once, in order, cycling through EnemyCreatPoint. A spawn happens
 * only after Max_TimeAfterCreat seconds and while fewer than Max_SceneEnemyNum enemy-tagged
 * objects exist.
 */
using UnityEngine;

public class ManagementSprit : MonoBehaviour {
	
	
	public GameObject[] EnemyPre;	
	public Transform[] EnemyCreatPoint;
	public float Max_TimeAfterCreat;
	public int Max_SceneEnemyNum;
	
	private float TimeAfterCreat;
	private int EnemyPre_Index;
	private int EnemyCreatPoint_Index;
	
	
	private GameObject [] SceneEnemyNum;
	
	void Start () {
		EnemyPre_Index = 0;
		EnemyCreatPoint_Index = 0;
	}
	
	void Update () {
		// Recounted every frame, so destroyed enemies free room for the next spawn.
		SceneEnemyNum = GameObject.FindGameObjectsWithTag("enemy");
		
		TimeAfterCreat+= Time.deltaTime;
		if(EnemyPre_Index<=EnemyPre.Length-1)
		{
			if(TimeAfterCreat>Max_TimeAfterCreat && SceneEnemyNum.Length< Max_SceneEnemyNum)
			{
				
				// Wraps the point index. With 3 points, the fourth prefab uses point 0.
				if(EnemyCreatPoint_Index> EnemyCreatPoint.Length-1)
				{
					EnemyCreatPoint_Index=0;
				}
				Instantiate(EnemyPre[EnemyPre_Index],EnemyCreatPoint[EnemyCreatPoint_Index].position, EnemyCreatPoint[EnemyCreatPoint_Index].rotation);
				EnemyPre_Index++;
				EnemyCreatPoint_Index++;
				TimeAfterCreat = 0;
			}
		}
		else if(EnemyPre_Index>EnemyPre.Length-1 && SceneEnemyNum.Length ==0)
		{
			print("this Sence Enemy all dead ");
		}
	}
}
