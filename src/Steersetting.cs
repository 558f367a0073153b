/*
 * Shows one of two steering objects from a stored "Right"/"Left" preference and flips it on
 * request. Start defaults the key to "Right" and publishes this instance in mee for other scripts.
 * The object shown is opposite the stored side.
 */
using UnityEngine;

public class Steersetting : MonoBehaviour
{
	public GameObject rightsteer;
	public GameObject leftsteer;

	public static Steersetting mee;

	public static string SteerSelection = "SteerSelection";
	// Use this for initialization
	void Start () 
	{
		mee = this;
		if (!PlayerPrefs.HasKey (SteerSelection))
		{
			PlayerPrefs.SetString(SteerSelection,"Right");
		}

		if(PlayerPrefs.GetString(SteerSelection)=="Right")
		{
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
		}
		else{
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);

		}
	}

	/// <summary>
	/// Any stored value other than "Right" is taken as Left and switches to "Right".
	/// </summary>
	public void ChangeTheDamnSprite()
	{
		
		
		if(PlayerPrefs.GetString(SteerSelection)=="Right")
		{
			PlayerPrefs.SetString(SteerSelection,"Left");
			rightsteer.SetActive(true);
			leftsteer.SetActive(false);
		}
		else{
			PlayerPrefs.SetString(SteerSelection,"Right");
			rightsteer.SetActive(false);
			leftsteer.SetActive(true);
			
		}
	}
}
