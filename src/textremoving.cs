using UnityEngine;

/// <summary>
/// Scrolls the main texture sideways over time, scrollSpeed UV units per second.
/// </summary>
public class textremoving : MonoBehaviour {
	public Renderer rend;
	public float scrollSpeed=0.5f;
	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
	}
		
	// Update is called once per frame
	void Update () {
		float offset = Time.time * scrollSpeed;
		// Accessing material gives this renderer its own material instance, so only this object
		// scrolls.
		rend.material.SetTextureOffset ("_MainTex",new Vector2(offset,0));
		
	}
}
