/*
 * Shows a mute button sprite and keeps the mute choice in PlayerPrefs under muteon; Start reads
 * it, sets the global audio volume to 0 or 1 and picks the matching sprite, and
 * ChangeTheDamnSprite flips the stored choice.
 */
using UnityEngine;

public class mute_sprite : MonoBehaviour {

	public Sprite sprite1;
	public Sprite sprite2;
	public SpriteRenderer spriteRenderer;
	public static mute_sprite mee;
	void Start () {
		// mee exposes the most recently started instance to other scripts.
		mee = this;
		spriteRenderer = GetComponent<SpriteRenderer>();
		if (spriteRenderer.sprite == null) {
			spriteRenderer.sprite = sprite1;
		}

		if (PlayerPrefs.GetString ("muteon")  == "true") {
			print ("in muteeeeeeeeee");
			AudioListener.volume = 0f;
			spriteRenderer.sprite = sprite2;	
		} else {
			AudioListener.volume = 1f;
			print ("sounddddddddddd");
			spriteRenderer.sprite = sprite1;	

		}

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown (0)) {
			

			
		}
	
	}



	public void ChangeTheDamnSprite()
	{
		if (spriteRenderer.sprite == sprite1) {
			PlayerPrefs.SetString ("muteon", "true") ;
			spriteRenderer.sprite = sprite2;	
		} else {
			PlayerPrefs.SetString ("muteon", "false") ;
			spriteRenderer.sprite = sprite1;

		}
	}
}
