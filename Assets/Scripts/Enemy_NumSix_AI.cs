/*
 * Runs a melee enemy that claims a chicken at start, walks up to it, attacks while the chicken's
 * Chicken_Boold stays above zero, and then turns back. Without a claimed chicken, it walks toward
 * the player and back. Start fixes health and reward from EnemyGenerate.Stage and then restarts
 * run until the object is destroyed. The trigger and collision handlers only adjust Blood and the
 * flags for the next run to read.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumSix_AI : MonoBehaviour {



	public float Blood;



	public float Enemy_NumSix_Speed;

	public GameObject Enemy_NumSix_GameObject;

	public float Attack;

	
	private GameObject ClosestEnemy;
	
	private GameObject FindPlayer;
	
	private bool isBeHit;
	
	
	private bool isBack=false;
	
	private bool isDeath = false;
	
	private bool isHaveTarget = false;

	private int x;

	public int score6;

	
	public AudioClip audio_beida;
	
	public AudioClip audio_death;
	
	/// <summary>
	/// Claims the first chicken whose isBeLocking is false by setting that flag, so enemies using
	/// this search skip a chicken that is already claimed; returns null if none is free.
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


		Blood = 100+EnemyGenerate.Stage*2;
		
		// The reward grows faster than health: Stage 4 gives 108 health and a score6 of 112.
		score6=100+EnemyGenerate.Stage*3;

		Enemy_NumSix_GameObject.animation.wrapMode=WrapMode.Loop;
		
		Enemy_NumSix_GameObject.animation["xg5_siwang"].wrapMode=WrapMode.Once;
		
		Enemy_NumSix_GameObject.animation["xg5_beida"].wrapMode=WrapMode.Once;
		
		Enemy_NumSix_GameObject.animation.CrossFade("xg5_zhanli");

		isBack=false;
		
		isDeath=false;
		
		isBeHit=false;
		
		FindPlayer=GameObject.Find("zhujue");
		
		ClosestEnemy= FindClosestEnemy();
		
		// With no free chicken, isHaveTarget stays false and this enemy only wanders for its whole
		// life.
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

		// Money and score are added only for a health death, not for one caused by a collision
		// tagged dead.
		if(Blood<=0)
		{
			mygame.myaudio.PlayOneShot(audio_death);
			mygame.mymoney+=score6;
			
			mygame.myscore+=score6;
		}



		if(Blood<=0||isDeath)
		{
			Enemy_NumSix_GameObject.animation.CrossFade("xg5_siwang");
			
			yield return new WaitForSeconds(Enemy_NumSix_GameObject.animation["xg5_siwang"].length);
			if(ClosestEnemy!=null)
			{
				ClosestEnemy.GetComponent<ChickenSprit>().isBeLocking=false;
			}
			Destroy(gameObject);
		}else if(isHaveTarget==false)
		{
			
			// The threshold is the player's x plus the player's scale x; once this object's x
			// reaches it, isBack is set and the enemy only moves back from then on.
			if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)>0 && isBack==false)
				transform.Translate(Vector3.right*Time.deltaTime*Enemy_NumSix_Speed);
			else if(transform.position.x-(FindPlayer.transform.position.x+FindPlayer.transform.localScale.x)<=0)
				isBack=true;
			
			if(isBack==true)
			{
				Enemy_NumSix_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
				transform.Translate(-Vector3.right*Time.deltaTime*Enemy_NumSix_Speed);
			}
			
			Enemy_NumSix_GameObject.animation.CrossFade("xg5_xingzou");
			
			
			
		}else
		{
			
			if(isBack==false)
			{
				// A chicken with no health left ends the approach and sends this enemy back.
				if(ClosestEnemy==null || ClosestEnemy.GetComponent<ChickenSprit>().Chicken_Boold<=0)
				{
					
					isBack=true;
				}else if(transform.position.x-(ClosestEnemy.transform.position.x+ClosestEnemy.transform.localScale.x+ClosestEnemy.transform.localScale.x)>0)
				{
					transform.position= Vector3.MoveTowards(transform.position,ClosestEnemy.transform.position,Time.deltaTime*Enemy_NumSix_Speed);
				}else if(ClosestEnemy.GetComponent<ChickenSprit>().Chicken_Boold<=0)
				{
					isBack=true;
				}
				else if(ClosestEnemy.GetComponent<ChickenSprit>().Chicken_Boold>0)
				{
					Enemy_NumSix_GameObject.animation.CrossFade("xg5_gongji");
					
					// Waits for the full attack clip before flagging the hit; the damage amount
					// was set as Blood_loss in Start.
					yield return new WaitForSeconds(Enemy_NumSix_GameObject.animation["xg5_gongji"].length);
					
					

					ClosestEnemy.GetComponent<ChickenSprit>().isBeHit=true;
				}
			}else
			{
				Enemy_NumSix_GameObject.gameObject.transform.localScale=new Vector3(-1f,1f,1f);
				transform.Translate(-Vector3.right*Time.deltaTime*Enemy_NumSix_Speed);
			}
			
			Enemy_NumSix_GameObject.animation.CrossFade("xg5_xingzou");
			
		}
		
		// Checked after the chosen branch, so a hit pauses the loop for the length of the
		// once-played hit clip before the next run starts.
		if(isBeHit)
		{
			Enemy_NumSix_GameObject.animation.CrossFade("xg5_beida");
			
			yield return  new WaitForSeconds(Enemy_NumSix_GameObject.animation["xg5_beida"].length);
			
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
			isBeHit=true;
			
			// Solid bullet collisions read GunValue.weili instead of boom1.attackForce, and this
			// path plays no sound.
			Blood=Blood-collision.gameObject.GetComponent<GunValue>().weili;
			
			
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
			float atk=other.GetComponent<boom1>().attackForce;
			isBeHit=true;

			Blood-=atk;
			
			
		}
	}
}
