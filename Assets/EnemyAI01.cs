/*
 * Controls a stage-scaled enemy that approaches the "bus" object, attacks it within attackDist,
 * and pays money and score on death. Awake sets life, attack and target. Start then sets the
 * animation layers and loops myAi forever. OnTriggerEnter applies bullet damage and knockback,
 * which myAi sees on its next pass. guaiwuID picks both the clip names and the attack behaviour.
 */
using UnityEngine;
using System.Collections;

public class EnemyAI01 : MonoBehaviour {
	
	public bool iswork = false;
	public Transform target; 
	public float life;
	public GameObject guaiwu;
	public int attack;
	public int guaiwuAttack;
	public int guaiwuID;
	public float guaiwuHP;
	public float sudu;
	public float attackDist;
	public GameObject firework;
	public GameObject firework2;
	public AudioClip audio_dead;
	public AudioClip audio_behit;
	public void Awake() {
		rigidbody.freezeRotation = true;
		// For example, guaiwuHP 2 at Stage 3 gives life 100 + 15 = 115, and guaiwuAttack 4 gives
		// attack 4 + 10 + 3 = 17.
		life = guaiwuHP * 50 + 5 * EnemyGenerate.Stage;
		attack = guaiwuAttack * 1 + 10 + EnemyGenerate.Stage;
		target = GameObject.FindGameObjectWithTag ("bus").transform;
	}


	IEnumerator Start() {
		sudu += EnemyGenerate.Stage / 50f;
		guaiwu.animation["GW"+guaiwuID+"_xingzou"].layer = 1;
		guaiwu.animation["GW"+guaiwuID+"_gongji"].layer = 1;
		guaiwu.animation["GW"+guaiwuID+"_shouji"].layer = 0;
		if (guaiwuID == 3) {
			attackDist = 2;
				} else {
			attackDist = 1.5f;
					}
		while (true) {
			yield return StartCoroutine(myAi());
				}
	}
	void Update() {
		// Speed keeps growing by 0.03 per second on top of the Stage bonus added in Start.
		sudu += 0.03f * Time.deltaTime;
	}
	IEnumerator myAi () {


		if (life <= 0) {
			mygame.mymoney += 30 + 5 * EnemyGenerate.Stage;
			mygame.myscore += 30 + 5 * EnemyGenerate.Stage;
			mygame.myaudio.PlayOneShot(audio_dead);
			Instantiate (firework, transform.position, Quaternion.identity);
			Destroy (gameObject);
				}
		if (life > 0&&target!=null) {
			if(guaiwu.animation.IsPlaying("GW"+guaiwuID+"_xingzou")){
			transform.Translate(Vector3.right * Time.deltaTime * sudu);}
			if(!guaiwu.animation.isPlaying){
				guaiwu.animation.Play("GW"+guaiwuID+"_xingzou");}

						if (transform.position.x - target.position.x <= attackDist) {
								guaiwu.animation.Play ("GW"+guaiwuID+"_gongji");
								yield return new WaitForSeconds(guaiwu.animation["GW"+guaiwuID+"_gongji"].length);
								if (life <= 0) yield break;
								// ID 2 destroys itself as it deals damage, ID 6 also spawns
								// firework2, and any other ID only deals damage.
								if(guaiwuID == 2) {
									Destroy(gameObject); 
									atmHp.curbusHp -= attack;
									Debug.Log ("--HP");
								}
								else if(guaiwuID == 6) {
									Instantiate(firework2,transform.position,Quaternion.identity);
									atmHp.curbusHp -= attack;
									Debug.Log ("--HP");
					}
								else {
									atmHp.curbusHp -= attack;
									Debug.Log ("--HP");
						}
								}
			}
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "bullet" && life > 0) {
			float atk = other.GetComponent<boom1>().attackForce;
			life = life - atk;
			if(!guaiwu.animation.IsPlaying("GW"+guaiwuID+"_shouji")){
				guaiwu.animation.Stop();
				guaiwu.animation.Play("GW"+guaiwuID+"_shouji");}
			mygame.myaudio.PlayOneShot(audio_behit);
				} 
		if (other.name == "bullet2(Clone)" || other.name == "bullet5(Clone)") {
			// Bullets with these clone names push the enemy back half a unit along its local x,
			// whether or not it is alive.
			transform.Translate(Vector3.left * 0.5f);
		}

		
	}
	
}
