using UnityEngine;

/// <summary>
/// Holds unused fields only; it has no behaviour.
/// </summary>
public class dummyscript : MonoBehaviour {
	private GUITexture obj;
	private Vector3 objpos = new Vector3(50,0,0);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
