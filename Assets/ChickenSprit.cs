/*
 * Runs a creature's loop. Each pass of run applies a pending hit, plays the standing or hit clip,
 * and walks it back to its spawn point when it has moved away and has no parent. Other scripts set
 * isBeLocking, Blood_loss and isBeHit to claim it as a target and damage it. When Chicken_Boold
 * reaches zero, it plays the walking clip plus half a second and is destroyed.
 */
using System.Collections;
using UnityEngine;

public class ChickenSprit : MonoBehaviour {
		public float Chicken_Boold;
		public float Chicken_Speed;
		public bool isBeLocking;
		public bool isBeHit;
		public float Blood_loss;
		public bool isBeUp;
		public bool isDeath;
		public  GameObject Chicken_GameObject;
		private GameObject Enemy_Weili;
		private Vector3 Chicken_Start;
		IEnumerator Start()
		{
				Chicken_GameObject.animation.wrapMode = WrapMode.Loop;
				Chicken_GameObject.animation["xiaoj_beida"].wrapMode = WrapMode.Once;
				Chicken_Start = transform.position;
				isBeHit = false;
				isBeUp = false;
				while (true) {
						
						yield return StartCoroutine (run ());
						}
		}

		IEnumerator run () 
		{
				if (Chicken_Boold <= 0) {
						isDeath = true;
						Chicken_GameObject.animation.CrossFade ("xiaoj_xingzou");
						yield return new WaitForSeconds (Chicken_GameObject.animation ["xiaoj_xingzou"].length + 0.5f);
						Destroy (gameObject);
				}
				if (isBeHit == true) {
						// Each hit flagged by another script removes Blood_loss once; clearing
						// isBeHit after the clip stops the same hit from counting twice.
						Chicken_Boold = Chicken_Boold - Blood_loss;
						Chicken_GameObject.animation.Play ("xiaoj_beida");
						yield return new WaitForSeconds (Chicken_GameObject.animation ["xiaoj_beida"].length);
						isBeHit = false;
				} else {
					Chicken_GameObject.animation.CrossFade("xiaoj_zhanli");
				}
				if (isBeUp==true) {
						Chicken_GameObject.gameObject.transform.localScale = new Vector3 (-1, 1, 1);
						Chicken_GameObject.animation.CrossFade ("xiaoj_zhanli");
				} else if (transform.position != Chicken_Start && transform.parent == null) {
						transform.position = Vector3.MoveTowards (transform.position, Chicken_Start, Time.deltaTime * Chicken_Speed);
						Chicken_GameObject.animation.CrossFade("xiaoj_xingzou");
				}
		}


	   
}
