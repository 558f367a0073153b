using UnityEngine;

public class Objhit : MonoBehaviour
{
	bool hitground;
	// Use this for initialization
	void Start ()
	{
	  
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.name == "platform" || col.gameObject.name=="road_DeadPoint")
		{
			if(!hitground)
			{
				hitground = true;
				print("gonee");
				// Only the first ground contact per object counts; the flag is never reset, so one
				// piece loses at most one unit.
				selectlevel.goodscount--;
				if(selectlevel.goodscount <= 0)
				{
					selectlevel.goodscount = 0;
				}
			}
			else{
				
			}
		}


	}
	
}
