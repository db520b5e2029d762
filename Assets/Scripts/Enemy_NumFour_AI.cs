/*
 * Runs one enemy through a repeated step. Start sets its health and reward from
 * EnemyGenerate.Stage, claims one Chicken-tagged object and then keeps restarting run until the
 * object is destroyed. Each run takes one branch based on the flags: dying, wandering toward the
 * player when no chicken was claimed, closing in on and attacking the claimed chicken, or
 * retreating. The collision and trigger handlers only change Blood and the flags, and the next run
 * reads them.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumFour_AI : MonoBehaviour {

	public float Blood;


	public GameObject Enemy_NumFour_GameObject;

	public float Enemy_NumFour_Speed;
	
	public float Attack;

	
	private GameObject ClosestEnemy;

	private GameObject FindPlayer;

	private bool isBeHit;


	private bool isBack=false;

	private bool isDeath = false;

	private bool isHaveTarget = false;

	public int Score4;


	public AudioClip audio_beida;

	public AudioClip audio_death;
	
	
	/// <summary>
	/// Returns the first Chicken-tagged object, in search order rather than by distance, whose
	/// ChickenSprit.isBeLocking is false. It sets that flag so other enemies using the same search
	/// skip this chicken, and it returns null when no chicken is free.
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

		// Both values grow by 2 per stage: at Stage 5, Score4 and Blood are both 90.
		Score4=80+EnemyGenerate.Stage*2;
		
		Blood = 80+EnemyGenerate.Stage*2;
		
		Enemy_NumFour_GameObject.animation.wrapMode=WrapMode.Loop;
		
		Enemy_NumFour_GameObject.animation["xg04_siwang"].wrapMode=WrapMode.Once;
		
		Enemy_NumFour_GameObject.animation["xg04_beida"].wrapMode=WrapMode.Once;
		
		Enemy_NumFour_GameObject.animation.CrossFade("xg04_zhanli");

		isBack=false;
		
		isDeath=false;
		
		isBeHit=false;
		
		FindPlayer=GameObject.Find("zhujue");
		
		// The target is chosen only here, and run never searches again, so an enemy spawned with
		// no free chicken keeps isHaveTarget false for its whole life.
		ClosestEnemy= FindClosestEnemy();

		if(ClosestEnemy==null)
		{
			isHaveTarget=false;
		}else
		{
			isHaveTarget=true;
			ClosestEnemy.GetComponent<ChickenSprit>().Blood_loss=Attack;
		}
		
		while(true)
		{
			yield return StartCoroutine(run());
		}
	
	}
	
	IEnumerator run()
	{
		// The reward is paid only for a health death; reaching the death branch through isDeath
		// alone adds no money or score.
		if(Blood<=0)
		{
			mygame.myaudio.PlayOneShot(audio_death);
			mygame.mymoney+=Score4;
			
			mygame.myscore+=Score4;
		}


		if(Blood<=0||isDeath)
		{
			Enemy_NumFour_GameObject.animation.CrossFade("xg04_siwang");
			
			yield return new WaitForSeconds(Enemy_NumFour_GameObject.animation["xg04_siwang"].length);
			if(ClosestEnemy!=null)
			{
				ClosestEnemy.GetComponent<ChickenSprit>().isBeLocking=false;
			}
			Destroy(gameObject);
		}else if(isHaveTarget==false)
		{
			
			// Example: with the player at x 0 and scale x 2, an enemy at x 5 keeps stepping along
			// its own right axis, and at x 1.9 isBack is set and never cleared.
			if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)>0&&isBack==false)
				transform.Translate(Vector3.right*Time.deltaTime*Enemy_NumFour_Speed);
			else if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)<=0)
				isBack=true;
			
			if(isBack==true)
			{
				Enemy_NumFour_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
				transform.Translate(-Vector3.right*Time.deltaTime*Enemy_NumFour_Speed);
			}
			
			Enemy_NumFour_GameObject.animation.CrossFade("xg04_xingzou");



		}else if(isBack==false)
		{
			if(ClosestEnemy==null||ClosestEnemy.GetComponent<ChickenSprit>().Chicken_Boold<=0)
			{
				isBack=true;
			}
			else if(transform.position.x-(ClosestEnemy.transform.position.x+ClosestEnemy.transform.localScale.x+ClosestEnemy.transform.localScale.x)>0)
			{
				transform.position= Vector3.MoveTowards(transform.position,ClosestEnemy.transform.position,Time.deltaTime*Enemy_NumFour_Speed);
			}else if(ClosestEnemy.GetComponent<ChickenSprit>().Chicken_Boold<=0)
			{
				 isBack=true;
			}
			else
			{
				Enemy_NumFour_GameObject.animation.CrossFade("xg04_gongji");
				yield return new WaitForSeconds(Enemy_NumFour_GameObject.animation["xg04_gongji"].length);
				
				// The damage amount was handed over as Blood_loss in Start; here the enemy only
				// raises the chicken's isBeHit after the attack clip ends.
				ClosestEnemy.GetComponent<ChickenSprit>().isBeHit=true;
			}
			
			Enemy_NumFour_GameObject.animation.CrossFade("xg04_xingzou");
			
		}else 
		{
			Enemy_NumFour_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
			transform.Translate(-Vector3.right*Time.deltaTime*Enemy_NumFour_Speed);
			
			Enemy_NumFour_GameObject.animation.CrossFade("xg04_xingzou");
		}
		
		if(isBeHit)
		{
			Enemy_NumFour_GameObject.animation.CrossFade("xg04_beida");
			
			yield return  new WaitForSeconds(Enemy_NumFour_GameObject.animation["xg04_beida"].length);
			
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
		}
		else if(collision.gameObject.tag=="dead")
		{
			// Sets only the flag; run then plays the death clip and destroys the object.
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
