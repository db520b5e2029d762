using UnityEngine;

public class ClearBullet : MonoBehaviour {

	//子弹的速度
	public float sudu;

	public float creationtime;

	public float liveTime = 2f;

	void Awake () {
		creationtime=Time.time;
	}

	void Update () {
		if(Time.time>creationtime+liveTime){
			Destroy(gameObject);
		}
	}
}
