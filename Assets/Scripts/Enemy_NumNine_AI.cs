/*
 * Runs a ranged enemy that claims no chicken. Each run it either dies, walks along its own right
 * axis until it is within 5 units of the player's x, or plays its attack clip and then spawns
 * FirePre at FirePoint. Bullet triggers lower Blood, and once it has started attacking they lower
 * it by half as much.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumNine_AI : MonoBehaviour {
	
	public GameObject Enemy_NumNine_GameObject;

	public float Enemy_NumNine_Speed;

	public float Blood;

	public GameObject FirePre;

	public GameObject FirePoint;

	private GameObject FindPlayer;

	private bool isDeath;

	private bool isBeHit;

	private bool isDefense;


	public AudioClip audio_beida;
	
	public AudioClip audio_death;

	// Use this for initialization
	IEnumerator Start () {

		// At Stage 3 this gives 186 health; the kill reward added in run is 140 plus 2 per stage,
		// which is 146 at Stage 3.
		Blood =180+2*EnemyGenerate.Stage;
		
		Enemy_NumNine_GameObject.animation.wrapMode=WrapMode.Loop;
		
		Enemy_NumNine_GameObject.animation["xg09_siwang"].wrapMode=WrapMode.Once;
		
		Enemy_NumNine_GameObject.animation["xg09_beida"].wrapMode=WrapMode.Once;

		
		FindPlayer=GameObject.Find("zhujue");


		isDeath=false;

		isBeHit=false;

		isDefense=false;

		while(true)
		{
			yield return StartCoroutine(run());
		}
	}

	IEnumerator run()
	{
		if(Blood<=0)
		{
			mygame.mymoney+=(140+2*EnemyGenerate.Stage);
			
			mygame.myaudio.PlayOneShot(audio_death);
			
			mygame.myscore+=(140+2*EnemyGenerate.Stage);
			
		}
		
		if(Blood<=0||isDeath)
		{
			Enemy_NumNine_GameObject.animation.CrossFade("xg09_siwang");
			
			yield return new WaitForSeconds(Enemy_NumNine_GameObject.animation["xg09_siwang"].length);
			
			Destroy(gameObject);
		}else if(transform.position.x-(FindPlayer.transform.position.x+5f)>0)
		{
			Enemy_NumNine_GameObject.animation.CrossFade("xg09_xingzou");
			
			transform.Translate(Vector3.right*Time.deltaTime*Enemy_NumNine_Speed);
		}else
		{
			// Set on the first attack and never cleared, so from then on every bullet does half
			// damage.
			isDefense=true;

			Enemy_NumNine_GameObject.animation.CrossFade("xg09_gongji");

			yield return new WaitForSeconds(Enemy_NumNine_GameObject.animation["xg09_gongji"].length);

			// The projectile is created only after the attack clip has played for its full length.
			Instantiate(FirePre,FirePoint.transform.position,FirePoint.transform.rotation);
		}

		if(isBeHit)
		{
			Enemy_NumNine_GameObject.animation.CrossFade("xg09_beida");
			
			yield return  new WaitForSeconds(Enemy_NumNine_GameObject.animation["xg09_beida"].length);
			
			isBeHit=false;
		}
	}

	void OnCollisionEnter(Collision collision)
	{
		
		if(collision.gameObject.tag=="bullet")
		{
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

			if(isDefense)
			{
				// Example: an attackForce of 30 removes 15 while defending and 30 otherwise.
				Blood -=atk/2;
			}else
			Blood=Blood-atk;
		}
	}
}
