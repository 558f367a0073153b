/*
 * Scrolls a texture on this object's renderer each physics step by setting one offset axis of
 * material indexValue to Time.time times AnimationSpeed and keeping the other axis: y when front
 * is set (negated by backward), otherwise x (negated by ToLeft).
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour
	{  		
		public bool ToLeft;
		public bool backward;
		public bool StartAnimation=true;
		public float AnimationSpeed=1f;
		public bool front;
		public float offset;
		public int indexValue;
		
	
	void FixedUpdate(){
		
			offset = Time.time * AnimationSpeed;
			if(front){
				if(backward){
					offset *= -1;
				}	
				renderer.materials[indexValue].mainTextureOffset = new Vector2( renderer.materials[indexValue].mainTextureOffset.x,offset);
		
				if(offset >=10.0f ||offset<=-10.0f)
				{
					offset=0.0f;
				}
			}
			else{
			
				if(ToLeft){
					offset *= -1;
				}
				renderer.materials[indexValue].mainTextureOffset = new Vector2(offset,renderer.materials[indexValue].mainTextureOffset.y);
					
				if(offset >=10.0f ||offset<=-10.0f)
				{
					offset=0.0f;
				}
			}
		} 
	} 
