using UnityEngine;

public class desboom : MonoBehaviour {
	
	public float creationtime;
	
	public float liveTime=0.4f;

	// Use this for initialization
	void Awake () {
		creationtime=Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The object is destroyed on the first frame after liveTime seconds have passed since
		// Awake, e.g. 0.4 s.
		if(Time.time>creationtime+liveTime){
			
			Destroy(gameObject);
			
		}
		
	}
}
