using UnityEngine;

public class atmHp : MonoBehaviour {

	//bus的血量
	public int busHp = 300;
	/// <summary>
	/// Static so enemies subtract damage directly; Awake refills it from busHp.
	/// </summary>
	public static int curbusHp;

	void Awake () {
		curbusHp = busHp;
	}
}
