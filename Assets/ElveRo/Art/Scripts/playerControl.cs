/*
 * Sets up the gunner's animation layers: a looping base, aim on layer 1 and a one-shot fire clip
 * on layer 2. Each frame it scrubs the aim clip linearly by the angle between the gun's up axis
 * and the aimed point, so 90 degrees sets it halfway. While paused, the pose holds.
 */
using UnityEngine;

public class playerControl : MonoBehaviour {
	
	public GameObject gunObj;

	// Use this for initialization
	void Start () 
	{
		animation.wrapMode = WrapMode.Loop;
		animation["ji_kaihuo"].wrapMode = WrapMode.Once;	
		animation["ji_kaihuo"].layer = 2;
		animation["ji_miaoz"].layer = 1;
		animation.CrossFade("ji_zhanli");
		animation.CrossFade("ji_miaoz");
		
		
		 
       }
       
       
    	
	// Update is called once per frame
	void Update ()
	{
		
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);//射线点击屏幕方向
		float x1=ray.GetPoint(11).x;
		float y1=ray.GetPoint(11).y;
		Vector3 target=new Vector3(x1,y1,0);
		Vector3 targetDir = target-gunObj.transform.position;
		Vector3 forward = gunObj.transform.up;
		float angle = Vector3.Angle(targetDir, forward);
		if(!mygame.isPause)
		{
		animation["ji_miaoz"].time = ((angle/180) *animation["ji_miaoz"].length);
	}
	}
  
   
}
