/*
 * Drives a boss that moves along its local x toward the object tagged "bus", attacks it once
 * within attackDist, and pays out money and score when life reaches zero or below. Start sets life
 * and attack from EnemyGenerate.Stage, then runs myAi in an endless loop, one pass at a time.
 * OnTriggerEnter lowers life from bullets, and myAi reads the new value on its next pass.
 */
using UnityEngine;
using System.Collections;

public class BossAI : MonoBehaviour {
	public Transform target;
	public GameObject boss;
	public float attackDist;
	public float life;
	public int attack;
	public float sudu;
	public GameObject firework;
	public AudioClip audio_dead;

	IEnumerator Start() { 
		target = GameObject.FindGameObjectWithTag("bus").transform;
		transform.position = new Vector3 (6, 0, 0);
		rigidbody.freezeRotation = true;
		// Stage 0 gives a fixed 50000 life and 100 attack; otherwise, for example, Stage 4 gives
		// life 500 + 200 = 700 and attack 54.
		if(EnemyGenerate.Stage==0){life = 50000f;}else{
			life = 500 + 50*EnemyGenerate.Stage;}
		
		if(EnemyGenerate.Stage == 0){attack = 100;}else{
			attack = 50 + EnemyGenerate.Stage;}
		boss.animation["BOSS_xingzou"].layer = 0;
		boss.animation["BOSS_gongji"].layer = 0;
		boss.animation["BOSS_shouji"].layer = 1;
		boss.animation["BOSS_siwang"].layer = 1;

		attackDist = 2f;
		while (true) {
			yield return StartCoroutine(myAi());
		}
	}
	void Update() {
		}
	IEnumerator myAi () {
				

		if (life <= 0) {
			gameObject.rigidbody.Sleep();
			mygame.myaudio.PlayOneShot(audio_dead);
			mygame.mymoney += 300 + 10 * EnemyGenerate.Stage;
			mygame.myscore += 300 + 10 * EnemyGenerate.Stage;
			Instantiate (firework, transform.position, Quaternion.identity);
			Destroy (gameObject);
				}
		if (life > 0) {
			if(!boss.animation.isPlaying){
				boss.animation.Play("BOSS_xingzou");}

				if (transform.position.x - target.transform.position.x > attackDist) {
						transform.Translate (Vector3.right * Time.deltaTime * sudu);
						} else {
							boss.animation.Play("BOSS_gongji");
							// Damage lands only after the attack clip finishes, and the life check
							// skips it if the boss died during the wait.
							yield return new WaitForSeconds(boss.animation["BOSS_gongji"].length);
							if (life > 0) atmHp.curbusHp -= attack;
					}
			}

	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "bullet"&& life > 0) {
			float atk = other.GetComponent<boom1>().attackForce;
			life = life - atk;

		}
		
	}
}
