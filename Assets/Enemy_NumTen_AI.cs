/*
 * Drives one enemy whose health scales with EnemyGenerate.Stage. Start sets the animation wrap
 * modes, claims the first unclaimed Chicken-tagged object and then loops forever, waiting for one
 * run() coroutine to finish on each pass. Each run pass does one of three things. It plays
 * xg10_siwang and destroys the object, or it walks past the player line and turns back when no
 * Chicken was claimed, or it closes in on the claimed Chicken and spawns FirePre at FirePoint. The
 * collision and trigger callbacks only set isDeath and isBeHit and lower Blood, and run reads them
 * on its next pass.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumTen_AI : MonoBehaviour {
	public float Blood ;
	public GameObject Enemy_NumTen_GameObject;
	public float Enemy_NumTen_Speed;
	public float Attack;
	public GameObject FirePre;
	public GameObject FirePoint;
	private GameObject ClosestEnemy;
	private GameObject FindPlayer;
	
	private bool isBeHit;
	private bool isBack;
	private bool isDeath;
	private bool isHaveTarget;

	
	public AudioClip audio_beida;
	public AudioClip audio_death;
	
	/// <summary>
	/// Returns the first Chicken whose ChickenSprit.isBeLocking is false and sets that flag, so any
	/// other script doing the same check skips it. Returns null when no Chicken is free.
	/// </summary>
	GameObject FindClosestEnemy () {
		GameObject[] gameObjects;
		gameObjects = GameObject.FindGameObjectsWithTag("Chicken");
		if(gameObjects!=null)
		{
			foreach (GameObject go in gameObjects)
			{
				if(!go.GetComponent<ChickenSprit>().isBeLocking)
				{
					go.GetComponent<ChickenSprit>().isBeLocking = true;
					return go;
				}
			}
			
		}
		return null;
	}
	
	IEnumerator Start () {
		// Stage 5 gives 160 + 2 * 5 = 170. The same formula is later paid out as money and score.
		Blood = 160 + 2 * EnemyGenerate.Stage;
		
		Enemy_NumTen_GameObject.animation.wrapMode = WrapMode.Loop;
		// Only these two clips play once; every other clip loops. This is why waiting their length
		// in run covers exactly one play.
		Enemy_NumTen_GameObject.animation["xg10_siwang"].wrapMode = WrapMode.Once;
		Enemy_NumTen_GameObject.animation["xg10_beida"].wrapMode = WrapMode.Once;
		Enemy_NumTen_GameObject.animation.CrossFade("xg10_zhanli");
		
		isBack = false;
		isDeath = false;
		isBeHit = false;
		
		FindPlayer = GameObject.Find("zhujue");
		ClosestEnemy = FindClosestEnemy();
		
		if(ClosestEnemy == null)
		{
			isHaveTarget = false;
		}
		else 
		{
			isHaveTarget = true;
			// Copies this enemy's Attack into the claimed Chicken's Blood_loss before any attack
			// happens.
			ClosestEnemy.GetComponent<ChickenSprit>().Blood_loss = Attack;
		}
		

		
		// Each pass waits for run to end, so only one pass is active and every yield inside run
		// delays the next movement step.
		while (true) {
			yield return StartCoroutine(run());
		}
	}
	IEnumerator run () {
		
		// The reward is paid at the start of the pass that finds Blood at or below zero. The
		// branch below then destroys the object in that same pass.
		if(Blood<=0)
		{
			mygame.myaudio.PlayOneShot(audio_death);
			mygame.mymoney+= 160 + 2 * EnemyGenerate.Stage;
 			mygame.myscore+= 160 + 2 * EnemyGenerate.Stage;
		}
		
		if(Blood <= 0 || isDeath)
		{
			Enemy_NumTen_GameObject.animation.CrossFade("xg10_siwang");
			
			yield return new WaitForSeconds(Enemy_NumTen_GameObject.animation["xg10_siwang"].length);
			// Clears the claim so a later FindClosestEnemy call can pick this Chicken again.
			if(ClosestEnemy!= null)
			{
				ClosestEnemy.GetComponent<ChickenSprit>().isBeLocking = false;
			}
			Destroy(gameObject);
		}
		else 
		{
		
			if(!isHaveTarget)// 没有敌人
		{
			// Translates along local right while its x exceeds the player's x plus the player's x
			// scale. Reaching that line latches isBack to true.
			if(transform.position.x - (FindPlayer.transform.position.x + FindPlayer.transform.localScale.x) > 0 && !isBack)
			{
				transform.Translate(Vector3.right* Time.deltaTime * Enemy_NumTen_Speed);
			}
			else if (transform.position.x - (FindPlayer.transform.position.x + FindPlayer.transform.localScale.x) <= 0)
			{
				isBack = true;
			}
			
			if(isBack)
			{
				// Flips the x scale to -1 and moves the opposite way on every pass. isBack is
				// never set back to false after Start, so the retreat continues.
				Enemy_NumTen_GameObject.gameObject.transform.localScale = new Vector3(-1,1,1);
				transform.Translate(-Vector3.right* Time.deltaTime * Enemy_NumTen_Speed);
			}
			Enemy_NumTen_GameObject.animation.CrossFade("xg10_xingzou");
		}
		else
		{
			
			if(!isBack)
			{
				// A missing Chicken, or one with Chicken_Boold at or below zero, turns the enemy
				// back instead of attacking.
				if(ClosestEnemy== null || ClosestEnemy.GetComponent<ChickenSprit>().Chicken_Boold <= 0)
				{
					isBack = true;
				}
				else if(transform.position.x -(ClosestEnemy.transform.position.x+ClosestEnemy.transform.localScale.x + ClosestEnemy.transform.localScale.x) > 0)
				{
					transform.position = Vector3.MoveTowards(transform.position, ClosestEnemy.transform.position, Time.deltaTime * Enemy_NumTen_Speed);
				}
				else
				{
					if(ClosestEnemy == null)
					{
						isBack = true;
					}
					else
					{
						Enemy_NumTen_GameObject.animation.CrossFade("xg10_gongji");
						// Waits one play of xg10_gongji before spawning FirePre and marking the
						// Chicken hit, so every attack pass lasts at least that clip length.
						yield return new WaitForSeconds(Enemy_NumTen_GameObject.animation["xg10_gongji"].length);
						Instantiate(FirePre, FirePoint.gameObject.transform.position, FirePoint.gameObject.transform.rotation);
						ClosestEnemy.GetComponent<ChickenSprit>().isBeHit = true;
					}
				}
			}
			else 
			{
				Enemy_NumTen_GameObject.gameObject.transform.localScale = new Vector3(-1,1,1);
				transform.Translate(-Vector3.right* Time.deltaTime * Enemy_NumTen_Speed);
			}
			Enemy_NumTen_GameObject.animation.CrossFade("xg10_xingzou");
		}
		}
		// Plays xg10_beida once and waits its length before clearing isBeHit. Because Start awaits
		// run, movement pauses for that time.
		if(isBeHit)
		{
			Enemy_NumTen_GameObject.animation.CrossFade("xg10_beida");
			yield return new WaitForSeconds(Enemy_NumTen_GameObject.animation["xg10_beida"].length);
			isBeHit = false;
		}
	}
	
	void OnCollisionEnter (Collision collision) {
		if(collision.gameObject.tag == "Chicken")
		{
		}
		else if(collision.gameObject.tag == "dead")
		{
			isDeath = true;
		}
	}
	
	/// <summary>
	/// Each bullet trigger subtracts boom1.attackForce with no floor. A negative Blood is handled
	/// at the top of the next run pass.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if(other.tag == "bullet")
		{	
            mygame.myaudio.PlayOneShot(audio_beida);
			float atk = other.GetComponent<boom1>().attackForce;
			isBeHit = true;
			Blood = Blood - atk;
		}
	}
}
