using UnityEngine;

/// <summary>
/// Per-weapon values held as floats. Nothing in this class derives or limits them.
/// </summary>
public class GunValue : MonoBehaviour {

	public float weili;            //自动武器威力
	public float gunPrice;         //自动武器售价
	public float bulletPrice;      //普通子弹售价
	public float weiliAdd;         //自动武器威力加成
	public float bulletAdd;        //普通子弹售价加成
	public float bulletNo;             //普通子弹个数

	public float myBullet;          //自己可以挖出来的钱
	public float myBullets;         //子弹价值

	public float gunLv;              //武器等级

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
