/*
 * Pushes the assigned truck along its own forward axis at speed units per second for each physics
 * step that a collider tagged MainCamera stays inside this trigger.
 */
using UnityEngine;

public class maptrigger : MonoBehaviour {

	public GameObject truck;
	public float speed;
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {

            
           
	}

    private void OnTriggerStay(Collider col)
    {
        if (col.gameObject.tag == "MainCamera")
        {
            print("camera is triggered with cube");
            truck.transform.Translate(Vector3.forward * Time.deltaTime*speed);
        }
    }
}
