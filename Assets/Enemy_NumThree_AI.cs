/*
 * Runs one enemy that moves toward the player until its x reaches the player's x plus x scale. It
 * then sets player.yunxun, plays xg03_siwang, spawns BoomPre and destroys itself. Start scales
 * Boold and score3 by EnemyGenerate.Stage and awaits run in an endless loop. Bullets arriving by
 * collision or trigger lower Boold and set isBeHit, which run reads on its next pass.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumThree_AI : MonoBehaviour {
	public float Boold ;
	
	public float Enemy_NumThree_Speed;
	public GameObject Enemy_NumThree_GameObject;
	public GameObject BoomPre;

	private GameObject FindPlayer;
	private bool isBeHit;
	private bool isBoom;
	
	public int score3 ;
	
	
	public AudioClip audio_beida;
	public AudioClip audio_death;
	
	public AudioClip audio_xiao;
	
	IEnumerator Start () {
		// Health and reward start equal. For example, stage 3 gives 2 * 3 + 25 = 31 for both.
		Boold = 2 * EnemyGenerate.Stage + 25;
		score3 = 2 * EnemyGenerate.Stage + 25;
		
		Enemy_NumThree_GameObject.animation.wrapMode = WrapMode.Loop;
		Enemy_NumThree_GameObject.animation["xg03_beida"].wrapMode = WrapMode.Once;
		Enemy_NumThree_GameObject.animation["xg03_siwang"].wrapMode = WrapMode.Once;
		Enemy_NumThree_GameObject.animation["xg03_gongji"].wrapMode = WrapMode.Once;
		
		FindPlayer = GameObject.Find("zhujue");
		while (true) {
			yield return StartCoroutine(run());
		}
	}
	IEnumerator run () {
		
		// The reward is paid on the pass that starts with Boold at or below zero. The xg03_siwang
		// branch below destroys the object later in the same pass.
		if(Boold<=0)
		{
			mygame.mymoney+=score3;
			mygame.myscore+=score3;
			mygame.myaudio.PlayOneShot(audio_death);
		}
		
		//移动
		if(transform.position.x - (FindPlayer.gameObject.transform.position.x + FindPlayer.transform.localScale.x) > 0)
		{
			transform.position = Vector3.MoveTowards(transform.position, FindPlayer.gameObject.transform.position, Time.deltaTime * Enemy_NumThree_Speed);
			Enemy_NumThree_GameObject.animation.CrossFade("xg03_xingzou");
		}
		else
		{
			// Sets isBoom, waits one xg03_siwang length and then sets player.yunxun. Unless a hit
			// is still pending with Boold above zero, the explode branch below runs in this same
			// pass.
			isBoom = true;

		       mygame.myaudio.PlayOneShot(audio_xiao);
		       yield return new WaitForSeconds(Enemy_NumThree_GameObject.animation["xg03_siwang"].length);
				player.yunxun = true;
	
		}
		
		if(isBeHit && Boold > 0)
		{
			Enemy_NumThree_GameObject.animation.CrossFade("xg03_beida");
			yield return new WaitForSeconds(Enemy_NumThree_GameObject.animation["xg03_beida"].length);
			isBeHit = false;
		}
			else if (isBoom || Boold <= 0){
				Enemy_NumThree_GameObject.animation.CrossFade("xg03_siwang");
				yield return new WaitForSeconds(Enemy_NumThree_GameObject.animation["xg03_siwang"].length);
				// BoomPre spawns only after the full xg03_siwang wait, at this object's final
				// position.
				Instantiate(BoomPre, transform.position, transform.rotation);
				Destroy(gameObject);
				isBoom = false;
			}
	}
	
	void OnCollisionEnter (Collision collision) {
		if(collision.gameObject.tag == "bullet") 
		{
			isBeHit = true;
			// While Boold is positive, a bullet collision subtracts GunValue.weili. A bullet
			// arriving at zero or below sets isBoom instead.
			if(Boold> 0)
			{
				Boold= Boold- collision.gameObject.GetComponent<GunValue>().weili;
			}
			else
			{
				isBoom = true;
			}
		}
		else if (collision.gameObject.tag == "")
		{
			isBoom = true;
		}
	}
	
	void OnTriggerEnter (Collider other) {
			if(other.tag == "bullet")
		{	
			float atk = other.GetComponent<boom1>().attackForce;
			isBeHit = true;
			mygame.myaudio.PlayOneShot(audio_beida);
			Boold= Boold- atk;
		}
	}
}
