using UnityEngine;

public class xg05Control : MonoBehaviour {

	// Use this for initialization
	void Start () {
	animation.wrapMode = WrapMode.Loop;
		animation["xg05_beida"].layer = 1;
		animation["xg05_gongji"].layer = 1;
		// Death on layer 2 overrides hit and attack on layer 1.
		animation["xg_siwang"].layer = 2;
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
