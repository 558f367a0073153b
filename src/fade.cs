using UnityEngine;



/// <summary>
/// Moves the play icon into place and drives the alpha of every material on this object.
/// </summary>
public class fade : MonoBehaviour {
	public GameObject playiCon;
	// Use this for initialization
	void Start () {
		anim ();
		// The fade-in starts once the 2.5 s fade-out is over, so the two never set alpha together.
		FadeOut();
		Invoke("FadeIn", 2.5f);
	}
	
	// Update is called once per frame
	void Update () {
	}	
	public void FadeOut(){// fading the object slowly
		iTween.ValueTo(gameObject,iTween.Hash("from",1.0f,"to",0.0f,"time",2.5f, "easetype", "linear","onupdate","setAlpha"));
		}
	
	public void FadeIn(){//fade object in slow
		iTween.ValueTo(gameObject,iTween.Hash("from",0.0f,"to",1.0f,"time",2.5f, "easetype", "linear","onupdate","setAlpha"));
		}
	
	void anim(){
		iTween.MoveTo(playiCon,iTween.Hash("z",29.73102f, "y",11.483792f,"time",1f,"delay",1.0,"easeType","easeOut"));

	}
	/// <summary>
	/// Called by iTween's onupdate with values from 0 to 1; keeps each material's RGB and changes
	/// only alpha.
	/// </summary>
	public void setAlpha(float newAlpha){
		foreach(Material m in renderer.materials) {
			m.color = new Color(m.color.r,m.color.g,m.color.b, newAlpha);
		}
	}
}
