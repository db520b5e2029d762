using UnityEngine;

public class LookAt : MonoBehaviour {
		public Transform target;

// Update is called once per frame
	void Update () {
		
		// Re-aims every frame, so the object keeps facing target while either one moves.
		transform.LookAt(target);  //代表方向
		
		
	}
}
