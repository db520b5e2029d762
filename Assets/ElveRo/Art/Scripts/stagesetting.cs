using UnityEngine;

public class stagesetting : MonoBehaviour {

	public GameObject ca;
	public Texture2D bg1;
	public Texture2D bg2;
	public Texture2D bg3;
	// Use this for initialization
	void Start () {
		// Backgrounds cycle by four: remainder 0 uses bg1, 3 uses bg2, anything else bg3.
		if(EnemyGenerate.Stage %4 ==0 )
{
ca.GetComponent<Backdrop>().image = bg1;
}
else if(EnemyGenerate.Stage %4 ==3 )
{
ca.GetComponent<Backdrop>().image = bg2;
}

else
{
ca.GetComponent<Backdrop>().image = bg3;
}
		
	}
	

	
	// Update is called once per frame
	void Update () {
	
	}
}
