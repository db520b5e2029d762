using UnityEngine;

//子弹过了liveTime就清除，同desboom
public class ClearBullet : desboom {

	//子弹的速度
	public float sudu;
}
