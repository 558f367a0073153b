using UnityEngine;

public class materialmove : MonoBehaviour {
	public float scrollSpeed = 0.2F;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	 // Offset grows with elapsed time; with 0.2 the texture repeats every 5 seconds on a wrapping
	 // texture.
	 float offset = Time.time * scrollSpeed;
     renderer.material.SetTextureOffset ("_MainTex", new Vector2(offset, 0));
	}
}
