/*
 * When an object named sidecoliders enters this trigger, the gate rod tweens to z -30 over 2.5 s.
 */
using UnityEngine;

public class OnColidergateFun : MonoBehaviour {
	public GameObject gaterod;
	
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider col)  {
		if(col.gameObject.name == "sidecoliders"){
			print ("truck is triggered with gate colider");
			iTween.RotateTo(gaterod.gameObject,iTween.Hash("z",-30,"time",2.5));}
	}
}
