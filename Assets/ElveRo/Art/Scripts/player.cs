/*
 * Handles shooting. While the left mouse button is held, Update starts Fire at most once per
 * fireRate[no] seconds if the game is not paused, isFire is set and the loaded count fireNumber is
 * positive. fireNumbers is the reserve; when the magazine empties, Update refills it and Reload
 * blocks firing for one second. Setting the static yunxun flag shows yun and blocks firing for
 * three seconds. OnGUI draws loaded/reserve counts and money.
 */
using UnityEngine;
using System.Collections;

public class player : MonoBehaviour
{
    public Transform firepoint;
    public GameObject []bullet;
    public GameObject []Gun_Fire;
   private float nextFire;
   public float []fireRate;
   public float []boomRate;
   private float nextBoom;
   public float v01;
   static public  int fireNumber;     //場景中子彈數量
   public static int fireNumbers;    //彈藥子彈總量
    public GameObject main; //宣告物件
	public static bool pause;
  public AudioClip []shotSound;
   public AudioClip waitSound;
    public static int  no;//槍枝種類編號
   public static  int  enemyNo;
   public static bool isFire = true;
   public  GameObject zhongxin2;
   public float angle;
   public GUIStyle B;
   public GUIStyle st_bullet;
   public GUIStyle st_font;
   public GUIStyle st_score;
   public Texture2D bulletpic;
   public static bool yunxun;
   public GameObject yun;
	
	void Start ()
	{
		yunxun = false;
		enemyNo = 100;
		isFire = true;
		fireNumber = 0;       //開始時 場上無子彈
		mygame.isPause  = false;
		// Stage 0 forces gun GUN_ZJQ; other stages use the saved "gun" choice.
		if(EnemyGenerate.Stage == 0)
		{
		no = GunData.GUN_ZJQ;
		}
		else
		no = PlayerPrefs.GetInt("gun");
		// Because fireNumber starts at 0, the first Update loads a magazine from this reserve.
		fireNumbers =  mygame.mybullet[no]; //這把槍的子彈量
		
		}

	void Update ()
	 {
	 	if(yunxun)
		 {
		 	yun.renderer.enabled = true;
		 	StartCoroutine(yunle());
		 	yunxun = false;
		 }
 
		
          if (Input.GetMouseButton(0) && Time.time > nextFire && !mygame.isPause && isFire && fireNumber >0)
        		{
            	nextFire = Time.time+fireRate[no];
        	StartCoroutine(Fire());
       	
      	}
      
         // Magazine size is GunData.bulletPrice[no,2]; with 30 and a reserve of 100, the magazine
         // gets 30 and 70 remain. Once refilled, the later branches are skipped that frame.
         if(fireNumber <1 && fireNumbers > GunData.bulletPrice[no,2])
	  	{
	  	isFire = false;
	  	fireNumbers -= GunData.bulletPrice[no,2];
	  	fireNumber += GunData.bulletPrice[no,2];
	  	StartCoroutine(Reload());
	  	mygame.myaudio.PlayOneShot(waitSound);
	  	}
	  	
	  	 // A reserve no larger than one magazine is replaced by mygame.mybullet[no], and both
	  	 // counts go to zero.
	  	 if(fireNumber <1 && fireNumbers <= GunData.bulletPrice[no,2])
	  	{
	  	fireNumber += mygame.mybullet[no];
	  	fireNumbers = 0;
	  	mygame.mybullet[no] = 0;
	  	StartCoroutine(Reload());
	  	}
	  	
	  	  // With no ammo at all, zero rounds are saved for this gun.
	  	  if(fireNumber <1 && fireNumbers  <1)
	  	{
	  	fireNumber = 0;
	  	PlayerPrefs.SetInt("bullet_"+no,0);
	  	}
	  	 
  }
  IEnumerator Fire()
   {	
   if(fireNumber > 0 && isFire)
   {
   mygame.myaudio.PlayOneShot(shotSound[no]);		
	 Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);//射线点击屏幕方向
		// The target is the point 11 units along the mouse ray, flattened to z = 0.
		float x1=ray.GetPoint(11).x;
		float y1=ray.GetPoint(11).y;
		Vector3 target=new Vector3(x1,y1,0);
		Vector3 targetDir = target-zhongxin2.transform.position;
		Vector3 forward = zhongxin2.transform.right;
		// Vector3.Angle is unsigned (0 to 180), so the sign comes from whether the target is above
		// the pivot.
		angle = Vector3.Angle(targetDir, forward);
		if(target.y >zhongxin2.transform.position.y)
		{
		angle = -angle;
		}
		if(target.x >-4)
		{
        GameObject clone = Instantiate(bullet[no],firepoint.position, Quaternion.identity)as GameObject;
        	// The muzzle effect is throttled separately by boomRate, so some shots skip it.
        	if(Time.time>nextBoom)
        	{
        	      nextBoom = Time.time + boomRate[no];
             	Instantiate(Gun_Fire[no],firepoint.position,firepoint.rotation);
         	}
         clone.transform.eulerAngles =  new Vector3(0,180,angle);
         // Dividing sudu by the x offset makes the bullet's x speed equal sudu at any distance;
         // with an x offset of 5 and sudu 20, v01 is 4.
         v01 = bullet[no].GetComponent<ClearBullet>().sudu/(x1-(firepoint.transform.position.x));	      
         clone.transform.rigidbody.velocity  = (target-firepoint.position)*v01; 
         clone.GetComponent<boom1>().attackForce = GunData.bulletHurt[no,mygame.gunlvs[no]];
         clone.GetComponent<boom1>().no = no;
     	 fireNumber--;
     	 mygame.mybullet[no]--;
     	animation["ji_kaihuo"].blendMode = AnimationBlendMode.Additive;
		animation.Blend("ji_kaihuo",1,0.0f);
		yield return null;
		}
		}
    }
	
	 IEnumerator Reload()
   {	
   isFire = false;
   yield return new WaitForSeconds(1f);
   isFire = true;
   }
   IEnumerator yunle()
    {
    isFire = false;
  	yield return new WaitForSeconds(3.0f);
  	isFire = true;
  	yun.renderer.enabled = false;
	}


void  OnGUI()
{
	string s = fireNumber+"/"+fireNumbers;
	GUI.Label(new Rect(Screen.width *0.55f,Screen.height *0.02f,Screen.width*0.25f,Screen.height*0.1f),bulletpic,B);
	 GUI.Label(new Rect(Screen.width *0.6f,Screen.height *0.01f,Screen.width*0.2f,Screen.height*0.1f), s,st_bullet);
	GUI.Label(new Rect(Screen.width *0.605f,Screen.height *0.015f,Screen.width*0.2f,Screen.height*0.1f), s,st_font);
	GUI.Label(new Rect(Screen.width *0.3f,Screen.height *0.02f,Screen.width*0.23f,Screen.height*0.11f), ""+mygame.mymoney,st_score);
}

}
