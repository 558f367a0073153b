/*
 * Computes derived button ratios into shared static fields, which callers read after calling
 * buttoncalculations.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {
	public static float zval;
	public static float xval, xdashval, ydashval;
	public static float buttonwidth, buttonheight, pageres, minscreen;
	/* function definitions for calculationg x,z,xdash,ydash values...*/

	public static void xfun(float buttonwidth,float buttonheight){
		xval = buttonwidth / buttonheight;
	}

	public static void xdashfun(float buttonwidth, float pageres, float minscreen){
		xdashval = (buttonwidth * minscreen) / pageres;
	}

	public static void ydashfun(float minscreen, float xdashval){
		ydashval = minscreen / xdashval;
	}
	public static void zfun(){
		zval = xval * ydashval;
	}

	/// <summary>
	/// The steps run in order, because ydashfun needs xdashval and zfun needs xval and ydashval.
	/// Example: width 64, height 32, page 1280, screen 480 gives xval 2, xdashval 24, ydashval 20
	/// and zval 40. These are float divisions, so a zero width or height yields infinity or NaN
	/// instead of an exception. The parameters hide the same-named static fields, so those fields
	/// are not set.
	/// </summary>
	public static void buttoncalculations(float buttonwidth,float buttonheight,float pageres,float minscreen){
		xfun (buttonwidth, buttonheight);
		xdashfun (buttonwidth, pageres, minscreen);
		ydashfun (minscreen, xdashval);
		zfun ();
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
