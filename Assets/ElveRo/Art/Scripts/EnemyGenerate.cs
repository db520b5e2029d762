/*
 * Drives enemy waves for the current stage. Start finds "Stages" and loads queue "queue"+curLevel
 * of child "Stage"+Stage, then runs doGeneratEnemy back to back forever. Each pass either spawns
 * one random enemy at a random child spawn point and waits genIntervalTime, or, once the queue's
 * count is spent, waits six seconds and loads the next queue. When atmHp.curbusHp falls below 1,
 * it either requests billing or shows the loss prefab and destroys itself. jieshuo sets the
 * activation flag, resets saved progress and loads scene 2; shibai loads scene 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EnemyGenerate : MonoBehaviour
{
  public  GameObject vc;
    public GameObject loss;
    public int curLevel = 1;
    private GameObject allStageObj=null;
    private GameObject curStageObj=null;
    private GameObject curQueueObj;
   
    private int maxLevel;
    private int enemyNum;                     
    private EnemyQueue enemyScript;
    private float genIntervalTime;
    private GameObject[] enemyList;
    /// <summary>
    /// Static stage index that player and stagesetting also read.
    /// </summary>
    public static int Stage = 0;
	public GameObject tips;
    public bool Key;
    IEnumerator  Start()
    {
        allStageObj = GameObject.Find("Stages");
        if (allStageObj == null)
        {
            Debug.LogError("allStageObj ");
        }

        initWithLevel(curLevel);
        
        while (true)
        {
            yield return StartCoroutine(doGeneratEnemy());
        }
		
    }
	
	

 void initWithLevel(int level)//初始化
    {
        curStageObj = allStageObj.transform.Find("Stage"+Stage).gameObject;//关卡
        curQueueObj = curStageObj.transform.Find("queue" + level).gameObject;//队列

        enemyScript = curQueueObj.GetComponent<EnemyQueue>();//第level队列脚本

        genIntervalTime = enemyScript.genIntervalTime;    //生成每个敌人得间隔时间
        enemyNum = enemyScript.enemyNum;                       //队列面安敌人个数 
                                    
       
        // Counts every child of the stage, so with curLevel starting at 1 and four children,
        // queues 1 to 3 are played and curLevel 4 ends the stage.
        maxLevel = curStageObj.transform.GetChildCount();   //队列得个数
        enemyList = enemyScript.queue;                         //获得这个队列得所有敌人
      
      
        print("curload stage= " + curStageObj.name + ",level =" + curQueueObj.name + " enemyNum" + enemyNum + " maxLevel=" + maxLevel); //队列
        Instantiate(tips,Vector3.zero,Quaternion.identity);
        
		

    }
	
	
	
	public void jieshuo()
	{
	AndroidInternal.Instance.setActivateFlag(AndroidInternal.jihuoStr,true);
	StartCoroutine(newdate());
	}
	public void shibai()
	{
	Application.LoadLevel(0);
	}
	IEnumerator newdate()
	{
			print("new date");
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
			// Seeds ammo: 500 for gun 0, 3 for gun 8 and 20 for every other gun.
			for(int i=0;i<9;i++)
			{
			if(i==0)
			{
			PlayerPrefs.SetInt("bullet_0",500);
			}
			else if(i==8)
			{
			PlayerPrefs.SetInt("bullet_8",3);
			}
			else
			PlayerPrefs.SetInt("bullet_"+i,20);
			
			
			}
			// Waits one frame after writing before scene 2 loads.
			yield return null;
			Application.LoadLevel(2);
	}
	
IEnumerator doGeneratEnemy()
    {
	    if(atmHp.curbusHp <1)
		{
		  // On stage 0 without the activation flag, billing is requested instead of showing the
		  // loss prefab.
		  if(!AndroidInternal.Instance.getActivateFlag(AndroidInternal.jihuoStr)
		   && Stage ==0)
		   {
		   // Key keeps the billing request from repeating on later passes.
		   if(Key == false)
		   {
		   Key = true;
		   AndroidInternal.Instance.doBilling(false, AndroidInternal.jihuoStr);
		   }
		   }
		   else
		   {
		   Instantiate(loss,Vector3.zero,Quaternion.identity);
		   print("StopCoroutine");
            StopCoroutine("doGeneratEnemy");
            Destroy(gameObject);
			yield return null;
		   }
		}
        if (enemyNum > 0)
         {
           enemyNum--;
		   // Integer Random.Range excludes its upper bound, so both indexes stay in range.
		   int randPointIndex = Random.Range(0, transform.GetChildCount());//隨機點
           int enemyListIndex = Random.Range(0, enemyList.Length);       //隨機個怪
          GameObject go =  (GameObject)Instantiate(enemyList[enemyListIndex], transform.GetChild(randPointIndex).transform.position, transform.GetChild(randPointIndex).transform.rotation);
        go.rigidbody.freezeRotation = true;
        
           yield return new WaitForSeconds(genIntervalTime);
        }
        else
        {
	   // If isover finds enemies left it does nothing, so the next pass waits six seconds,
	   // increments curLevel again and retries.
	   yield return new WaitForSeconds(6.0f);
	    curLevel++;
            if (curLevel >= maxLevel)
            {
               print("you win");
			   isover();
            }
            else
            {
                print("to next level" + curLevel);
                initWithLevel(curLevel);
            }
       
        }
    }
	
	   void isover()
    {
		// Victory needs no object tagged "enemy" left in the scene.
		GameObject e = GameObject.FindGameObjectWithTag("enemy");
	 if(e == null)
	 {
	mygame.isend = true;
	  Instantiate(vc,Vector3.zero,Quaternion.identity);
	  Destroy(gameObject);
	 }
	}
}
