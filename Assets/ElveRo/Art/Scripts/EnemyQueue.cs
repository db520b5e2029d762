/*
 * Inspector data for one enemy wave, read by EnemyGenerate.initWithLevel.
 */
using UnityEngine;

public class EnemyQueue : MonoBehaviour
{

    public GameObject[] queue;   //该队列的敌人名单
    public int enemyNum;                //所有敌人数
    public  float genIntervalTime = 4f;  //生成一个敌人的间隔时间
}
