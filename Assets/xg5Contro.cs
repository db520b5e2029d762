/*
 * Loops xg05_zhanli from the start. After a bullet collision, Update crossfades to xg05_beida
 * while xg1_life is above zero, and each bullet lowers xg1_life by boom1.attackForce.
 */
using UnityEngine;

public class xg5Contro : MonoBehaviour {
	
	public float xg1_life = 20;
	public bool isAt;
	
	// Use this for initialization
	void Start () {
	
		
		animation.wrapMode = WrapMode.Once;
		animation ["xg05_zhanli"].wrapMode = WrapMode.Loop;
		animation["xg05_xingzou"].wrapMode = WrapMode.Loop; 
		animation.Play("xg05_zhanli");
		
	}
	
	// Update is called once per frame
	void Update () {
		if (xg1_life >0&& isAt) {
		animation.CrossFade("xg05_beida");
				isAt = false;
				
		}
		
	}
		void OnCollisionEnter (Collision collision)
		{
		if (collision.gameObject.tag == "bullet"){
			// isAt is set for every bullet, but Update acts on it only while xg1_life is above
			// zero.
			isAt = true;
		}
		if (xg1_life >0 && collision.gameObject.tag == "bullet"){
			float attackforce = collision.gameObject.GetComponent <boom1>().attackForce;
				xg1_life = xg1_life - attackforce;
		}
		
	}
}
