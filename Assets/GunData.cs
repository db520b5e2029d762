/*
 * Holds shared static weapon and stage tables: ids 0 to 8 select a weapon row, three tables give
 * each weapon's damage, upgrade cost and ammo figures, and one table records which stages are
 * locked. Every field is static, so other scripts read and write them without an instance, and
 * Start and Update do nothing. StageMain.Start rewrites the lock row from saved progress.
 */
using UnityEngine;

public class GunData : MonoBehaviour {

	/// <summary>
	/// Each id is a row index into bulletHurt, bulletMoney and bulletPrice, and each of those
	/// tables has nine rows.
	/// </summary>
	public static int GUN_TJBQ=0;
	public static int GUN_SDQ=1;
	public static int GUN_CFQ=2;
	public static int GUN_JJQ=3;
	public static int GUN_HJT=4;
	public static int GUN_ZJQ=5;
	public static int GUN_BDQ=6;
	public static int GUN_LSQ=7;
	/// <summary>
	/// This is the last row, so adding a weapon id also needs a new row in each of the three
	/// tables.
	/// </summary>
	public static int GUN_DL=8;


	//1~10级伤害
	public static int[,] bulletHurt=new int[,]{
	//手枪                      极光            植物枪                超飞           火箭筒            冲锋枪          爆弹枪         狙击枪
		{0, 15, 18, 20, 22, 24, 26, 28, 30, 32, 38}, {0, 45, 50, 55, 60, 65, 70, 75, 80, 85, 90}, {0, 25, 28, 30, 32, 34, 36, 38, 40, 42, 50}, {0, 15, 19, 23, 27, 31, 35, 39, 43, 47, 51}, 
			{0, 80, 90, 100, 120, 140, 160, 180, 200, 220, 250}, {0, 30, 32, 35, 38, 40, 42, 45, 48, 52, 60}, {0, 50, 55, 60, 65, 70, 75, 80, 90, 100, 120}, {0, 30, 55, 60, 65, 70, 80, 90, 100, 110, 120}, {0, 300, 420, 540, 660, 780, 900, 1120, 1240, 1260, 1280}
	};

	//1~10级花费
	public static int[,] bulletMoney=new int[,]{
		{0, 8000, 10500, 12500, 18000, 22000, 28000, 33500, 39000, 49000, 0}, {6000, 12000, 15000, 18000, 23000, 28000, 33000, 38000, 45000, 55000, 0}, {8000, 15000, 19000, 24000, 29500, 36000, 43000, 51000, 69500, 79000,0 }, {8000, 18000, 23000, 28000, 33000, 38000, 45000, 55000, 70000, 80000, 0}, 
			{10000, 25000, 28000, 33000, 38000, 45000, 55000, 69500, 79000, 85000, 0}, {12000, 28000, 29500, 36000, 43000, 51000, 69500, 79000, 85000, 90000, 0}, {12000, 30000, 33000, 38000, 45000, 55000, 70000, 80000, 85000, 90000, 0},{15000, 30000, 33000, 38000, 45000, 55000, 70000, 80000, 85000, 90000, 0}, {5000, 10000, 10000, 10000, 10000, 10000, 10000, 10000, 10000, 10000, 0}
	};

	//普通子弹 加成pricebullet 加成子弹
	public static int[,] bulletPrice=new int[,]{{360000, 1, 18}, {300000, 1, 3}, {60000, 1, 30}, {30000, 1, 10}, {5000, 1, 5}, {4000, 1, 80}, {4000, 1, 40}, {5000, 1, 50},{1, 1, 10}
	};

	/// <summary>
	/// One row of 40 flags, where true means locked and column 0 is stage 1; StageMain.Start
	/// overwrites every column.
	/// </summary>
	public static bool[,] stagelock= new bool[,]{
			{false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true}
	};
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}
