/*
 * Runs an enemy that claims a chicken in Start, walks to it and attacks it repeatedly, spawning
 * FirePre at FirePoint after each attack clip. With no chicken claimed, it wanders toward the
 * player and then back. Start restarts run until the death branch destroys the object. Two paths
 * lower Blood: trigger contacts read boom1.attackForce and solid collisions read GunValue.weili.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumSeven_AI : MonoBehaviour {

	public float Blood;


	public GameObject Enemy_NumSeven_GameObject;
	
	public float Enemy_NumSeven_Speed;
	
	public float Attack;

	public GameObject FirePre;

	public GameObject FirePoint;

	private GameObject ClosestEnemy;
	
	private GameObject FindPlayer;
	
	private bool isBeHit;
	
	
	private bool isBack=false;
	
	private bool isDeath = false;
	
	private bool isHaveTarget = false;


	public AudioClip audio_beida;
	
	public AudioClip audio_death;

	/// <summary>
	/// Picks the first unclaimed chicken in search order, not the nearest, and marks it claimed
	/// before returning it; returns null when none is free.
	/// </summary>
	GameObject FindClosestEnemy()
	{
		GameObject[] gos =GameObject.FindGameObjectsWithTag("Chicken");
		if(gos!=null)
		{
			foreach(GameObject obj in gos)
			{
				if(!obj.GetComponent<ChickenSprit>().isBeLocking)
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

		// Stage 10 gives 170 health; the reward added in run is 100 plus 2 per stage.
		Blood = 150+2*EnemyGenerate.Stage;
		
		// The death and hit clips play once so that run can wait on their length; all other clips
		// loop.
		Enemy_NumSeven_GameObject.animation.wrapMode=WrapMode.Loop;
		
		Enemy_NumSeven_GameObject.animation["xg07_siwang"].wrapMode=WrapMode.Once;
		
		Enemy_NumSeven_GameObject.animation["xg07_beida"].wrapMode=WrapMode.Once;
		
		Enemy_NumSeven_GameObject.animation.CrossFade("xg07_zhanli");
		
		isBack=false;
		
		isDeath=false;
		
		isBeHit=false;
		
		FindPlayer=GameObject.Find("zhujue");
		
		ClosestEnemy= FindClosestEnemy();
		
		if(ClosestEnemy==null)
		{
			isHaveTarget=false;
		}else
		{
			isHaveTarget=true;
			// Passes this enemy's Attack to the chicken; the attack branch in run only sets the
			// chicken's isBeHit.
			ClosestEnemy.GetComponent<ChickenSprit>().Blood_loss=Attack;
		}
		
		// Each pass waits for the whole run, including its pauses, before starting the next, so at
		// most one run is active at a time.
		while(true)
		{
			yield return StartCoroutine(run());
		}
	}
	
	IEnumerator run()
	{
		
		if(Blood<=0)
		{
			
			mygame.myaudio.PlayOneShot(audio_death);
			
			mygame.mymoney+=(100+2*EnemyGenerate.Stage);
			
			mygame.myscore+=(100+2*EnemyGenerate.Stage);
		}
		
		
		
		
		if(Blood<=0||isDeath)
		{
			Enemy_NumSeven_GameObject.animation.CrossFade("xg07_siwang");
			
			yield return new WaitForSeconds(Enemy_NumSeven_GameObject.animation["xg07_siwang"].length);
			// Releases the claim after the death clip so another enemy's search can select this
			// chicken.
			if(ClosestEnemy!=null)
			{
				ClosestEnemy.GetComponent<ChickenSprit>().isBeLocking=false;
			}
			
			Destroy(gameObject);
			
			
			
		}else if(isHaveTarget==false)
		{
			
			if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)>0 && isBack==false)
				transform.Translate(Vector3.right*Time.deltaTime*Enemy_NumSeven_Speed);
			else if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)<=0)
				isBack=true;
			
			if(isBack==true)
			{
				Enemy_NumSeven_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
				transform.Translate(-Vector3.right*Time.deltaTime*Enemy_NumSeven_Speed);
			}
			
			Enemy_NumSeven_GameObject.animation.CrossFade("xg07_xingzou");
			
			
			
		}else
		{
			
			if(isBack==false)
			{
				if(ClosestEnemy==null || ClosestEnemy.GetComponent<ChickenSprit>().Chicken_Boold<=0)
				{
					
					isBack=true;
				}
				else if(transform.position.x-(ClosestEnemy.transform.position.x+ClosestEnemy.transform.localScale.x+ClosestEnemy.transform.localScale.x)>0)
				{
					transform.position= Vector3.MoveTowards(transform.position,ClosestEnemy.transform.position,Time.deltaTime*Enemy_NumSeven_Speed);
				}else if(ClosestEnemy==null)
				{
					isBack=true;
				}
				else
				{
					Enemy_NumSeven_GameObject.animation.CrossFade("xg07_gongji");
					
					yield return new WaitForSeconds(Enemy_NumSeven_GameObject.animation["xg07_gongji"].length);
					
					// The projectile appears only after the attack clip's full length, and then
					// the chicken is flagged as hit.
					Instantiate(FirePre,FirePoint.gameObject.transform.position,FirePoint.gameObject.transform.rotation);
					
					ClosestEnemy.GetComponent<ChickenSprit>().isBeHit=true;
				}
			}else
			{
				Enemy_NumSeven_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
				transform.Translate(-Vector3.right*Time.deltaTime*Enemy_NumSeven_Speed);
			}
			
			Enemy_NumSeven_GameObject.animation.CrossFade("xg07_xingzou");
			
		}
		
		if(isBeHit)
		{
			Enemy_NumSeven_GameObject.animation.CrossFade("xg07_beida");
			
			yield return  new WaitForSeconds(Enemy_NumSeven_GameObject.animation["xg07_beida"].length);
			
			isBeHit=false;
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		if(collision.gameObject.tag=="Chicken")
		{
		}
		else if(collision.gameObject.tag=="bullet")
		{
			
			// This collision path plays no hit sound, unlike the trigger path below.
			isBeHit=true;
			
			Blood=Blood-collision.gameObject.GetComponent<GunValue>().weili;
			
			
		}else if(collision.gameObject.tag=="dead")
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
			
			Blood-= other.GetComponent<boom1>().attackForce;
			
			
		}
	}
}
