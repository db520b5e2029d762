using UnityEngine;

public class Gun_image : MonoBehaviour {


	public Texture2D[] Gun_images;

	
	public	Material q3;//平头
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// player.no must stay below Gun_images.Length, or this throws every frame.
		q3.mainTexture=Gun_images[player.no];
	}
}
