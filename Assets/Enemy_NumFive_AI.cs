/*
 * Controls a melee enemy that claims one unlocked "Chicken" object, walks to it and strikes it
 * each attack cycle, then turns and walks away once the target is gone or dead. Without a target,
 * it walks toward "zhujue" and turns back within that object's x scale of it. Each pass of run
 * checks for death, then moves or attacks, then plays a pending hit reaction. Trigger and
 * collision bullets lower Blood, and a "dead"-tagged collision forces death.
 */
using UnityEngine;
using System.Collections;

public class Enemy_NumFive_AI : MonoBehaviour {
		public float Blood;
		public GameObject Enemy_NumFive_GameObject;
		public float Enemy_NumFive_Speed;
		public float Attack;
		private GameObject ClosestEnemy;
		private GameObject FindPlayer;
		private bool isBeHit;
		private bool isBack;
		private bool isDeath;
		private bool isHaveTarget;
		public int score5;
		public AudioClip audio_beida;
		public AudioClip audio_death;
		public AudioClip audio_xiao;
		/// <summary>
		/// Takes the first "Chicken" with isBeLocking false and locks it so later searches skip it;
		/// returns null if none is free.
		/// </summary>
		GameObject FindClosestEnemy () {
				GameObject[] gos;
				gos = GameObject.FindGameObjectsWithTag ("Chicken");
				if (gos != null) {
						foreach (GameObject go in gos) {
								if (!go.GetComponent<ChickenSprit>().isBeLocking) {
										go.GetComponent<ChickenSprit>().isBeLocking = true;
										return go;
								}
						}
				}
				return null;
		}
		
		IEnumerator Start () {
			// score5 is both the money and the score reward; Stage 10 gives 120, and Blood starts
			// at the same value.
			score5 = 100 + EnemyGenerate.Stage * 2;
				Blood = 100 + EnemyGenerate.Stage * 2;
				Enemy_NumFive_GameObject.animation.wrapMode = WrapMode.Loop;
				Enemy_NumFive_GameObject.animation ["xg5_siwang"].wrapMode = WrapMode.Once;
				Enemy_NumFive_GameObject.animation ["xg5_beida"].wrapMode = WrapMode.Once;
				Enemy_NumFive_GameObject.animation.CrossFade ("xg5_zhanli");
				isBack = false;
				isDeath = false;
				isBeHit = false;
				FindPlayer = GameObject.Find ("zhujue");
				ClosestEnemy = FindClosestEnemy ();
				if (ClosestEnemy == null) {
						isHaveTarget = false;
				} else {
						isHaveTarget = true;
						// Each strike flags isBeHit on the target, which then subtracts this
						// Attack through its Blood_loss.
						ClosestEnemy.GetComponent<ChickenSprit> ().Blood_loss = Attack;
				}
				while (true) {
						
						yield return StartCoroutine (run ());
				}
		}
		IEnumerator run (){
				if (Blood <= 0) {
						mygame.myaudio.PlayOneShot(audio_death);
				// Paid only when Blood has reached zero; a death forced through isDeath pays
				// nothing.
				mygame.mymoney += score5;
				mygame.myscore += score5;
				}
				if (Blood <= 0 || isDeath == true) {
						Enemy_NumFive_GameObject.animation.CrossFade ("xg5_siwang");
						yield return new WaitForSeconds (Enemy_NumFive_GameObject.animation ["xg5_siwang"].length);
						if (ClosestEnemy != null) {
								// Releasing the lock lets another enemy claim this target again.
								ClosestEnemy.GetComponent<ChickenSprit> ().isBeLocking = false;
						}
						Destroy (gameObject);
				} else if (isHaveTarget == false) {
						if (transform.position.x - (FindPlayer.transform.position.x + FindPlayer.transform.localScale.x) > 0f && isBack == false) {
								transform.Translate (Vector3.right * Time.deltaTime * Enemy_NumFive_Speed);
						} else if (transform.position.x - (FindPlayer.transform.position.x + FindPlayer.transform.localScale.x) <= 0f) {
								isBack = true;
						}
						if (isBack == true) {
								Enemy_NumFive_GameObject.gameObject.transform.localScale = new Vector3 (-1, 1, 1);
								transform.Translate (-Vector3.right * Time.deltaTime * Enemy_NumFive_Speed);
						}
						Enemy_NumFive_GameObject.animation.CrossFade ("xg5_xingzou");
				} else {
						if (isBack == false) {
								if (ClosestEnemy == null || ClosestEnemy.GetComponent<ChickenSprit> ().Chicken_Boold <= 0f) {
										// audio_xiao plays once, because isBack then routes later
										// passes to the retreat branch.
										isBack = true;
										mygame.myaudio.PlayOneShot(audio_xiao);
								} else if (transform.position.x - (ClosestEnemy.transform.position.x + ClosestEnemy.transform.localScale.x + ClosestEnemy.transform.localScale.x) > 0f) {
										transform.position = Vector3.MoveTowards(transform.position, ClosestEnemy.transform.position, Time.deltaTime * Enemy_NumFive_Speed);
										Enemy_NumFive_GameObject.animation.Play("xg5_xingzou");
								} else {
										Enemy_NumFive_GameObject.animation.CrossFade ("xg5_gongji");
										yield return new WaitForSeconds (Enemy_NumFive_GameObject.animation ["xg5_gongji"].length);
										ClosestEnemy.GetComponent<ChickenSprit> ().isBeHit = true;
								}
						} else {
							Enemy_NumFive_GameObject.animation.Play("xg5_xingzou");
								// Mirroring the model's x scale makes it face the retreat
								// direction.
								Enemy_NumFive_GameObject.gameObject.transform.localScale = new Vector3 (-1, 1, 1);
								transform.Translate (-Vector3.right * Time.deltaTime * Enemy_NumFive_Speed);
						}
						
				}
				// The hit clip runs after movement, so each reaction delays the next pass by the
				// clip's length.
				if (isBeHit == true) {
						Enemy_NumFive_GameObject.animation.CrossFade ("xg5_beida");
						yield return new WaitForSeconds (Enemy_NumFive_GameObject.animation ["xg5_beida"].length);
						isBeHit = false;
				}
		}
		void OnCollisionEnter (Collision collision){
				if (collision.gameObject.tag == "Chicken") {
						return;
				} else if (collision.gameObject.tag == "bullet") {
						isBeHit = true;
						Blood = Blood - collision.gameObject.GetComponent<GunValue> ().weili;
				} else if (collision.gameObject.tag == "dead") {
						isDeath = true;
				}
		}
		void OnTriggerEnter (Collider other)
		{
				if (other.tag == "bullet") {
						mygame.myaudio.PlayOneShot(audio_beida);
						float atk = other.GetComponent<boom1>().attackForce;
						isBeHit = true;
						Blood -= atk;
				}
		}
}
