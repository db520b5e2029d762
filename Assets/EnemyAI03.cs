/*
 * Controls a stage-scaled enemy that approaches the "bus" object and then attacks by spawning a
 * penqi effect at penqidian on each attack cycle. Awake sets target, life and attack; Start sets
 * the layers and attackDist, then loops myAi. Once iswork is set on the first attack, this class
 * never clears it. From then on the walk clip does not restart and bullet hits no longer play the
 * hit clip.
 */
using UnityEngine;
using System.Collections;

public class EnemyAI03 : MonoBehaviour {
	
	public bool iswork = false;
	public Transform target; 
	public float life;
	public GameObject guaiwu;
	public int attack;
	public int guaiwuID;


	public float sudu;
	public float attackDist;


	public GameObject penqi;
	public Transform penqidian;
	public GameObject firework;
	public AudioClip audio_dead;

	public int guaiwuHP;
	public int guaiwuAttack;






	public void Awake() {
		target = GameObject.FindGameObjectWithTag ("bus").transform;
		rigidbody.freezeRotation = true;
		// Example: guaiwuHP 20 at Stage 5 gives life 20 + 150 + 10 = 180.
		life = guaiwuHP + 150 + 2 * EnemyGenerate.Stage;
		attack = guaiwuAttack + 10 + EnemyGenerate.Stage;

			}
	

	IEnumerator Start() {

		guaiwu.animation["GW"+guaiwuID+"_xingzou"].layer = 1;
		guaiwu.animation["GW"+guaiwuID+"_gongji"].layer = 1;
		guaiwu.animation["GW"+guaiwuID+"_shouji"].layer = 0;
		guaiwu.animation["GW"+guaiwuID+"_siwang"].layer = 0;

		if (guaiwuID == 3) {
			attackDist = 1.3f;
				} else {
			attackDist = 0.5f;
					}
		// Stage 10 adds 0.1 to the speed set in the inspector.
		sudu += EnemyGenerate.Stage / 100f;
		while (true) {
			yield return StartCoroutine(myAi());
				}
	
	}
	void Update() {
		}
	IEnumerator myAi () {
				
		
		if (life <= 0) {
			mygame.myaudio.PlayOneShot(audio_dead);
			Instantiate (firework, transform.position, Quaternion.identity);
			mygame.mymoney += 120 + 2 * EnemyGenerate.Stage;
			mygame.myscore += 120 + 2 * EnemyGenerate.Stage;
			Destroy (gameObject);
				}
		if (life > 0&&target!=null) {
			if(!guaiwu.animation.isPlaying&&!iswork){
				guaiwu.animation.Play("GW"+guaiwuID+"_xingzou");}
			if (transform.position.x - target.transform.position.x > attackDist &&guaiwu.animation.IsPlaying("GW"+guaiwuID+"_xingzou")) {
				transform.Translate(Vector3.right * Time.deltaTime * sudu);
					}
			if(transform.position.x - target.transform.position.x <= attackDist){
				iswork = true;
				guaiwu.animation.Play ("GW"+guaiwuID+"_gongji");
				GameObject clone;
				// The effect clone lives for one attack clip length and is destroyed after damage
				// is applied.
				clone = Instantiate(penqi,penqidian.position,Quaternion.identity)as GameObject;
				clone.animation.Play ("GW3_penqi");
				yield return new WaitForSeconds(guaiwu.animation["GW"+guaiwuID+"_gongji"].length);
				// Damage is skipped if life dropped to zero during the wait.
				if (life > 0) atmHp.curbusHp  -= attack;
				Destroy(clone);
				}
			}
		
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "bullet"&& life > 0) {
			float atk = other.GetComponent<boom1>().attackForce;
			life = life - atk;
			if(!iswork){
				guaiwu.animation.Stop();
				guaiwu.animation.Play("GW"+guaiwuID+"_shouji");}
				} 
		
		
	}
	
}
