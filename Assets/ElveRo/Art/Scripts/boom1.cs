using UnityEngine;

public class boom1 : MonoBehaviour {

	//子弹的伤害
	public float attackForce;
	//枪的编号
	public int no;
	//爆炸效果
	public GameObject boom;

	/// <summary>
	/// Only "enemy" tags remove the bullet; the enemy's own trigger reads attackForce for damage.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "enemy")
		{
			Instantiate(boom, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
