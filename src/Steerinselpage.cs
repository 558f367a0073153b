using UnityEngine;

/// <summary>
/// Only holds references to the steering selection page objects; it has no behaviour.
/// </summary>
public class Steerinselpage : MonoBehaviour {
	public GameObject homebtn;
	public GameObject steeringnext;
	public GameObject steer_title;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
