/*
 * Runs an enemy that carries a chicken away rather than attacking it. Start claims one free
 * Chicken-tagged object. Each run then either dies, wanders toward the player when nothing was
 * claimed, walks to the chicken and parents it to itself, or walks back while carrying it. A
 * health death restores the chicken's parent and flags before the object is destroyed.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumOne_AI : MonoBehaviour {
	
	public float Enemy_One_Boold;
	
	public float Enemy_One_Speed;

	public GameObject Enemy_One_GameObject;

	private GameObject ClosestEnemy;

	private GameObject FindPlayer;

	private bool isHaveTarget=false;

	private bool isBack;

	private bool isBeHit;

	private bool isDeath;

	public int score01;


	public AudioClip audio_beida;
	
	public AudioClip audio_death;
	
	GameObject FindClosestEnemy()
	{
		GameObject[] gos =GameObject.FindGameObjectsWithTag("Chicken");
		if(gos!=null)
		{
			foreach(GameObject obj in gos)
			{
				if(obj.GetComponent<ChickenSprit>().isBeLocking==false)
				{
					obj.GetComponent<ChickenSprit>().isBeLocking=true;
					return obj;
				}
			}
		}
		return null;
	}
	
	// Use this for initialization
	IEnumerator Start () {

		// Health grows by 2 per stage, so Stage 5 gives 20; the reward score01 is computed only at
		// death, as 12 plus 2 per stage.
		Enemy_One_Boold=10+2*EnemyGenerate.Stage;
		
		Enemy_One_GameObject.animation.wrapMode=WrapMode.Loop;
		
		Enemy_One_GameObject.animation["xg01_siwang"].wrapMode=WrapMode.Once;
		
		Enemy_One_GameObject.animation["xg01_beida"].wrapMode=WrapMode.Once;
		
		isBack=false;
		
		isBeHit=false;
		
		isDeath=false;
		
		ClosestEnemy=FindClosestEnemy();
		
		FindPlayer=GameObject.Find ("zhujue");
		
		
		
		if(ClosestEnemy==null)
		{
			isHaveTarget=false;
		}else
		{
			isHaveTarget=true;
		}
		
		while(true)
		{
			yield return StartCoroutine(run());
		}
	}
	
	IEnumerator run()
	{
		if(Enemy_One_Boold<=0)
		{
			mygame.myaudio.PlayOneShot(audio_death);


			score01= 12+2*EnemyGenerate.Stage;
			
			mygame.mymoney+=score01;
			
			mygame.myscore+=score01;
			
			
			gameObject.layer=0;
			
			Enemy_One_GameObject.animation.CrossFade("xg01_siwang");
			
			yield return new WaitForSeconds(Enemy_One_GameObject.animation["xg01_siwang"].length);
			
			if(ClosestEnemy!=null)
			{
				// The chicken is unparented before Destroy because destroying this object would
				// also destroy its children.
				ClosestEnemy.gameObject.transform.parent=null;
				
				
				ClosestEnemy.GetComponent<ChickenSprit>().isBeUp=false;
				
				ClosestEnemy.GetComponent<ChickenSprit>().isBeLocking=false;
			}
			
			Destroy(gameObject);
			
		}else if(isDeath==true)
		{
			
			
			// Reached through a collision tagged dead; this path adds no money or score.
			Enemy_One_GameObject.animation.CrossFade("xg01_siwang");
			
			yield return new WaitForSeconds(Enemy_One_GameObject.animation["xg01_siwang"].length);
			
			Destroy(gameObject);
			
		}else if(isHaveTarget==false)
		{
			if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)>0 && isBack==false)
				transform.Translate(Vector3.right*Time.deltaTime*Enemy_One_Speed);
			else if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)<=0)
				 isBack=true;
			
			if(isBack==true)
			{
				Enemy_One_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
				transform.Translate(-Vector3.right*Time.deltaTime*Enemy_One_Speed);
			}
			
			Enemy_One_GameObject.animation.CrossFade("xg01_xingzou");
			
			
			
		}else if(isBack==false)
		{
			
			// The reach is one chicken scale x; for example, a chicken at x 4 with scale 1 is
			// picked up once this object's x is 5 or less.
			if(transform.position.x-(ClosestEnemy.transform.position.x+ClosestEnemy.transform.localScale.x)>0 )
			{
				
				transform.position= Vector3.MoveTowards(transform.position,ClosestEnemy.transform.position,Time.deltaTime*Enemy_One_Speed);
				
				Enemy_One_GameObject.animation.CrossFade("xg01_xingzou");
			}
			else 
			{
				
				// Parenting makes the chicken follow this object's movement; localPosition
				// Vector3.up places it one unit along this object's up axis, with its rotation
				// reset.
				ClosestEnemy.gameObject.transform.parent=transform;
				
				ClosestEnemy.transform.rotation=Quaternion.identity;
				
				ClosestEnemy.gameObject.transform.localPosition=Vector3.up;
				
				// Once set, isBack stays true, so every later run takes the carrying branch until
				// death.
				isBack=true;
			}
		}else 
		{
			// isBeUp is raised on every carrying step and cleared only in the health-death branch.
			ClosestEnemy.GetComponent<ChickenSprit>().isBeUp=true;
			
			
			Enemy_One_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
			
			transform.Translate(-Vector3.right*Time.deltaTime*Enemy_One_Speed);
			
			Enemy_One_GameObject.animation.CrossFade("xg01_juqi");
		}
		
		// A hit set by OnTriggerEnter pauses the loop for the length of the hit clip, after
		// whichever branch ran.
		if(isBeHit)
		{
			Enemy_One_GameObject.animation.CrossFade("xg01_beida");
			
			yield return  new WaitForSeconds(Enemy_One_GameObject.animation["xg01_beida"].length);
			
			isBeHit=false;
		}
		
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		if(collision.gameObject.tag=="Chicken")
		{
			if(ClosestEnemy!=null)
			{
			}
		}
		else if(collision.gameObject.tag=="dead")
		{
			isDeath=true;
		}
		
	}




	void OnTriggerEnter(Collider other)
	{
		
		if(other.tag=="bullet")
		{
			
			
			mygame.myaudio.PlayOneShot(audio_beida);

			isBeHit=true;

			// Damage is the bullet's boom1.attackForce; Blood at or below zero is handled on the
			// next run.
			Enemy_One_Boold-=other.GetComponent<boom1>().attackForce;
			
		}
	}
}
