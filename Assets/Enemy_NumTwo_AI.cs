/*
 * Runs one enemy that claims an unclaimed Chicken, walks to it, parents it to itself and carries
 * it away. With no claim, it walks to the player line and turns back. Start scales health and
 * score by EnemyGenerate.Stage, then awaits run in an endless loop, so each pass, including its
 * animation waits, finishes before the next begins. OnTriggerEnter and OnCollisionEnter only
 * change Enemy_NumTwo_Boold, isBeHit and isDeath, which run reads on later passes.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumTwo_AI : MonoBehaviour {
	public float Enemy_NumTwo_Boold;
	public float Enemy_NumTwo_Speed;
	public GameObject Enemy_NumTwo_GameObject;

	private GameObject ClosestEnemy;
	private GameObject FindPlayer;
	private bool isHaveTarget;
	private bool isBack;
	private bool isBeHit;
	private bool isDeath;
	
	public int score2;
	
	
	public AudioClip audio_beida;
	public AudioClip audio_death;
	
		/// <summary>
		/// Claims the first Chicken whose isBeLocking is false by setting that flag, or returns
		/// null when none is free.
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
		
		// Health and reward use different offsets. For example, stage 4 gives 33 health and 20
		// score.
		Enemy_NumTwo_Boold = 2 * EnemyGenerate.Stage + 25;
		score2 = 2 * EnemyGenerate.Stage + 12;
		
		Enemy_NumTwo_GameObject.animation.wrapMode = WrapMode.Loop;
		Enemy_NumTwo_GameObject.animation["xg01_siwang"].wrapMode = WrapMode.Once;
		Enemy_NumTwo_GameObject.animation["xg01_beida"].wrapMode = WrapMode.Once;
		
		isBack = false;
		isBeHit = false;
		isDeath = false;
		
		ClosestEnemy = FindClosestEnemy();
		
		FindPlayer = GameObject.Find("zhujue");
		if(ClosestEnemy == null)
		{
			isHaveTarget = false;
		}
		else 
		{
			isHaveTarget = true;
		}
		
		while (true) {
			yield return StartCoroutine(run());
		}
	}
	IEnumerator run () {
		
		// Only this branch pays score and money and releases the Chicken. The isDeath branch below
		// destroys the object without doing either.
		if(Enemy_NumTwo_Boold<=0) 
		{
			mygame.myaudio.PlayOneShot(audio_death);
			mygame.myscore+=score2;
			mygame.mymoney+=score2;
			Enemy_NumTwo_GameObject.animation.CrossFade("xg01_siwang");
			yield return new WaitForSeconds(Enemy_NumTwo_GameObject.animation["xg01_siwang"].length);
			if(ClosestEnemy != null) {
				// The carried Chicken is unparented before Destroy, because destroying a parent in
				// Unity also destroys its children. isBeUp and isBeLocking are then cleared so
				// another enemy can claim it.
				ClosestEnemy.gameObject.transform.parent = null;
				ClosestEnemy.GetComponent<ChickenSprit>().isBeUp = false;
				ClosestEnemy.GetComponent<ChickenSprit>().isBeLocking = false;
			}
			Destroy(gameObject);
		}
		else if(isDeath)
		{
			Enemy_NumTwo_GameObject.animation.CrossFade("xg01_siwang");
			yield return new WaitForSeconds(Enemy_NumTwo_GameObject.animation["xg01_siwang"].length);
			Destroy(gameObject);
		}
		else 
		{
		if(!isHaveTarget)// 没有敌人
		{
			// Same player-line walk as the unclaimed case in Enemy_NumTen_AI. isBack latches to
			// true once x reaches the player's x plus x scale.
			if(transform.position.x - (FindPlayer.transform.position.x + FindPlayer.transform.localScale.x) > 0 && !isBack)
			{
				transform.Translate(Vector3.right* Time.deltaTime * Enemy_NumTwo_Speed);
			}
			else if (transform.position.x - (FindPlayer.transform.position.x + FindPlayer.transform.localScale.x) <= 0)
			{
				isBack = true;
			}
			
			if(isBack)
			{
				Enemy_NumTwo_GameObject.gameObject.transform.localScale = new Vector3(-1,1,1);
				transform.Translate(-Vector3.right* Time.deltaTime * Enemy_NumTwo_Speed);
			}
			Enemy_NumTwo_GameObject.animation.CrossFade("xg01_xingzou");
		}
		else
		{
			
			if(!isBack)
			{
				// Stops approaching within one Chicken x scale of its x. For example, a Chicken at
				// x 2 with scale 1 stops this enemy at x 3.
				if(transform.position.x -(ClosestEnemy.transform.position.x+ClosestEnemy.transform.localScale.x) > 0)
				{
					transform.position = Vector3.MoveTowards(transform.position, ClosestEnemy.transform.position, Time.deltaTime * Enemy_NumTwo_Speed);
					Enemy_NumTwo_GameObject.animation.CrossFade("xg01_xingzou");
				}
				else
				{
					// Parents the Chicken to this transform at local (0,1,0) so it moves with the
					// enemy. Setting isBack switches later passes to the carry branch.
					ClosestEnemy.gameObject.transform.parent = transform;
					ClosestEnemy.transform.rotation = Quaternion.identity;
					ClosestEnemy.gameObject.transform.localPosition = new Vector3(0,1,0);
					isBack = true;
				}
			}
			else 
			{
				// isBeUp is set on every carry pass while the enemy, with its x scale flipped to
				// -1, translates along negative local right.
				ClosestEnemy.GetComponent<ChickenSprit>().isBeUp = true;
				Enemy_NumTwo_GameObject.gameObject.transform.localScale = new Vector3(-1,1,1);
				transform.Translate(-Vector3.right* Time.deltaTime * Enemy_NumTwo_Speed);
				Enemy_NumTwo_GameObject.animation.CrossFade("xg01_juqi");
			}

		}
		}
		
		// Plays xg01_beida once and waits its length before clearing isBeHit. This happens after
		// the movement step and delays the next pass.
		if(isBeHit)
		{
			Enemy_NumTwo_GameObject.animation.CrossFade("xg01_beida");
			yield return new WaitForSeconds(Enemy_NumTwo_GameObject.animation["xg01_beida"].length);
			isBeHit = false;
		}
	}
	
	void OnCollisionEnter (Collision collision) {
		if(collision.gameObject.tag == "Chicken") 
		{
			if(ClosestEnemy != null)
			{
			}
		}
		else if(collision.gameObject.tag == "dead")
		{
			isDeath = true;
		}
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.tag == "bullet")
		{	
			mygame.myaudio.PlayOneShot(audio_beida);
			isBeHit = true;
			// Health has no floor. A value at or below zero is handled at the top of the next run
			// pass.
			Enemy_NumTwo_Boold= Enemy_NumTwo_Boold- other.GetComponent<boom1>().attackForce;
		}
	}
}
