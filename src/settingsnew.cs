/*
 * Plays a staggered entrance for a settings screen when the object starts. Six assigned objects
 * are enabled, made invisible and enlarged at once, and then each shrinks, moves and fades into
 * place after its own delay. The fades on the title and the three buttons call back into this
 * component to play a menu sound, so each sound plays as its item becomes visible. Menusounds.mee
 * must exist before the first of those fades completes.
 */
using UnityEngine;

public class settingsnew : MonoBehaviour {


    public GameObject homebtn;
    public GameObject mutebtn;
    public GameObject moregamesbtn;
    public GameObject settings_title;
    public GameObject backboardbig;
    public GameObject logo;


	void Start () {
        anim();
	}

    /// <summary>
    /// iTween calls this by name when a button fade ends, so it must keep this exact name; iTween
    /// looks it up on the object passed as OnCompleteTarget.
    /// </summary>
    private void btnsnd()
    {
        Menusounds.mee.btnsndplay();
    }

    private void titlesnd()
    {
        Menusounds.mee.titlesndplay();
    }

    private void anim()
    {
        // The object is enabled first so iTween can tween it. The time-0 fade and scale put it at
        // alpha 0 and six times its size before any staged tween starts.
        homebtn.SetActive(true);
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        mutebtn.SetActive(true);
        iTween.FadeTo(mutebtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(mutebtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));


        moregamesbtn.SetActive(true);
        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        settings_title.SetActive(true);
        iTween.FadeTo(settings_title, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(settings_title, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        backboardbig.SetActive(true);
        iTween.FadeTo(backboardbig, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(backboardbig, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        logo.SetActive(true);
        iTween.FadeTo(logo, iTween.Hash("alpha", 0, "time", 0, "delay", 0));
        iTween.ScaleTo(logo, iTween.Hash("x", 6, "y", 6, "time", 0, "delay", 0));

        // Items enter in order of delay: the title at 0.5 s, the logo and backboard at 0.9 s, then
        // the buttons at 1.3, 1.7 and 2.1 s. Each shrinks to scale 1 over 0.3 s, while its 0.1 s
        // fade finishes sooner, so the home sound plays near 1.4 s.
        iTween.MoveTo(homebtn, iTween.Hash("y", -2.1, "time", .3, "delay", 1.3, "easeType", "easeOutCubic"));
        iTween.ScaleTo(homebtn, iTween.Hash("x", 1, "y", 1, "time", .3, "delay", 1.3, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(homebtn, iTween.Hash("alpha", 1, "time", .1, "delay", 1.3, "onComplete", "btnsnd", "OnCompleteTarget", gameObject));

        iTween.MoveTo(mutebtn, iTween.Hash("y", -2.1, "time", .3, "delay", 1.7, "easeType", "easeOutCubic"));
        iTween.ScaleTo(mutebtn, iTween.Hash("x", 1, "y", 1, "time", .3, "delay", 1.7, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(mutebtn, iTween.Hash("alpha", 1, "time", .1, "delay", 1.7, "onComplete", "btnsnd", "OnCompleteTarget", gameObject));

        iTween.MoveTo(moregamesbtn, iTween.Hash("y", -2.1, "time", .3, "delay", 2.1, "easeType", "easeOutCubic"));
        iTween.ScaleTo(moregamesbtn, iTween.Hash("x", 1, "y", 1, "time", .3, "delay", 2.1, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(moregamesbtn, iTween.Hash("alpha", 1, "time", .1, "delay", 2.1, "onComplete", "btnsnd", "OnCompleteTarget", gameObject));

        iTween.MoveTo(settings_title, iTween.Hash("y", 3.7, "time", .3, "delay", .5));
        iTween.ScaleTo(settings_title, iTween.Hash("x", 1, "y", 1, "time", .3, "delay", .5, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(settings_title, iTween.Hash("alpha", 1, "time", .1, "delay", .5, "easeType", "easeOutCubic", "onComplete", "titlesnd", "OnCompleteTarget", gameObject));

        iTween.MoveTo(logo, iTween.Hash("z", -.1, "time", .3, "delay", .9, "easeType", "easeOutCubic"));
        iTween.ScaleTo(logo, iTween.Hash("x", 1, "y", 1, "time", .3, "delay", .9, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(logo, iTween.Hash("alpha", 1, "time", .1, "delay", .9));

        iTween.MoveTo(backboardbig, iTween.Hash("z", 0, "time", .3, "delay", .9, "easeType", "easeOutCubic"));
        iTween.ScaleTo(backboardbig, iTween.Hash("x", 1, "y", 1, "time", .3, "delay", .9, "easetype", "easeOutSine", "islocal", true));
        iTween.FadeTo(backboardbig, iTween.Hash("alpha", 1, "time", .1, "delay", .9));

    }

}
