/*
 * Runs a vehicle-selection screen: on start it snaps three UI objects to invisible and six times
 * their scale, then tweens each one into place in turn, playing a sound as each fade ends. A
 * shared page index, clickCount, is stepped either by a mouse raycast hitting objects named "nxt"
 * or "prev" or by two on-screen GUI arrow buttons. Each step tweens the Bikes container along x,
 * so the chosen vehicle slides into view. Because clickCount is static, its value is shared by all
 * instances and is not reset when Start runs again.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour
{
    /// <summary>
    /// Page index read and written by both Update and OnGUI; page n is laid out at x = n *
    /// -increase, so page 2 sits at x = -60.
    /// </summary>
    public static int clickCount = 0;

    public GameObject homebtn;

    public GameObject storebtn;

    public GameObject titlesel;

    float buttonwidth;

    float buttonheight;

    float pageres;

    float minscreen;

    public GameObject Bikes;

    float increment;

    public Color selectedOverColor;

    public GUIStyle prev;

    public GUIStyle next;

    /// <summary>
    /// Horizontal spacing between vehicles in world units, used both as an absolute multiplier and
    /// as a relative step.
    /// </summary>
    private int increase = 30;

    private RaycastHit hit = default (RaycastHit);

    private Ray ray = default (Ray);

    /// <summary>
    /// Upper limit for the raycast "nxt" path only: with 7, clickCount stops at 7, the page at x =
    /// -210.
    /// </summary>
    private int totalBikes = 7;

    private float[] num = new float[4];

    private int[] numbers = new int[] { 
        1000,
        2000,
        3000,
        4000,
        5000,
        6000,
        7000,
        8000,
        9000,
        10000,
        12000,
        15000,
        20000
    };

    void Start()
    {
        this.anim();
    }

    /// <summary>
    /// Called by name through iTween's onComplete in anim, so renaming it breaks the button fade-in
    /// sound.
    /// </summary>
    void btnsnd()
    {
        Menusounds.mee.btnsndplay();
    }

    /// <summary>
    /// Called by name as the onComplete target of the title fade.
    /// </summary>
    void titlesnd()
    {
        Menusounds.mee.titlesndplay();
    }

    void anim()
    {
        // Each object is activated first, then given zero-time fade and scale tweens so it starts
        // at alpha 0 and scale 6 before the timed tweens run.
        this.homebtn.SetActive(true);
        iTween.FadeTo(this.homebtn, iTween.Hash(new object[]
        {
            "alpha",
            0,
            "time",
            0,
            "delay",
            0
        }));
        iTween.ScaleTo(this.homebtn, iTween.Hash(new object[]
        {
            "x",
            6,
            "y",
            6,
            "time",
            0,
            "delay",
            0
        }));
        this.storebtn.SetActive(true);
        iTween.FadeTo(this.storebtn, iTween.Hash(new object[]
        {
            "alpha",
            0,
            "time",
            0,
            "delay",
            0
        }));
        iTween.ScaleTo(this.storebtn, iTween.Hash(new object[]
        {
            "x",
            6,
            "y",
            6,
            "time",
            0,
            "delay",
            0
        }));
        this.titlesel.SetActive(true);
        iTween.FadeTo(this.titlesel, iTween.Hash(new object[]
        {
            "alpha",
            0,
            "time",
            0,
            "delay",
            0
        }));
        iTween.ScaleTo(this.titlesel, iTween.Hash(new object[]
        {
            "x",
            6,
            "y",
            6,
            "time",
            0,
            "delay",
            0
        }));
        // Title sequence starts after 0.1 s: it moves to y = 18 and shrinks to scale 1 over 0.3 s
        // while fading in over 0.1 s, then plays the title sound.
        iTween.MoveTo(this.titlesel, iTween.Hash(new object[]
        {
            "y",
            18,
            "time",
            0.3,
            "delay",
            0.1
        }));
        iTween.ScaleTo(this.titlesel, iTween.Hash(new object[]
        {
            "x",
            1,
            "y",
            1,
            "time",
            0.3,
            "delay",
            0.1,
            "easetype",
            "easeOutSine",
            "islocal",
            true
        }));
        iTween.FadeTo(this.titlesel, iTween.Hash(new object[]
        {
            "alpha",
            1,
            "time",
            0.1,
            "delay",
            0.1,
            "easeType",
            "easeOutCubic",
            "onComplete",
            "titlesnd",
            "OnCompleteTarget",
            base.gameObject
        }));
        // The home button follows at 0.4 s and the store button at 0.6 s, so the three elements
        // land one after another rather than together.
        iTween.MoveTo(this.homebtn, iTween.Hash(new object[]
        {
            "y",
            13.5,
            "time",
            0.3,
            "delay",
            0.4,
            "easeType",
            "easeOutCubic"
        }));
        iTween.ScaleTo(this.homebtn, iTween.Hash(new object[]
        {
            "x",
            1,
            "y",
            1,
            "time",
            0.3,
            "delay",
            0.4,
            "easetype",
            "easeOutSine",
            "islocal",
            true
        }));
        iTween.FadeTo(this.homebtn, iTween.Hash(new object[]
        {
            "alpha",
            1,
            "time",
            0.1,
            "delay",
            0.4,
            "onComplete",
            "btnsnd",
            "OnCompleteTarget",
            base.gameObject
        }));
        iTween.MoveTo(this.storebtn, iTween.Hash(new object[]
        {
            "y",
            13,
            "time",
            0.3,
            "delay",
            0.6,
            "easeType",
            "easeOutCubic"
        }));
        iTween.ScaleTo(this.storebtn, iTween.Hash(new object[]
        {
            "x",
            1,
            "y",
            1,
            "time",
            0.3,
            "delay",
            0.6,
            "easetype",
            "easeOutSine",
            "islocal",
            true
        }));
        iTween.FadeTo(this.storebtn, iTween.Hash(new object[]
        {
            "alpha",
            1,
            "time",
            0.1,
            "delay",
            0.6,
            "onComplete",
            "btnsnd",
            "OnCompleteTarget",
            base.gameObject
        }));
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            this.ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only colliders within 7 units of the camera along the ray count as hits.
            if (Physics.Raycast(this.ray, out this.hit, 7f))
            {
                // Forward moves use an absolute target: going from page 1 to 2 tweens Bikes to x =
                // 2 * -30 = -60 over 0.5 s.
                if (this.hit.transform.name == "nxt" && clickCount < this.totalBikes)
                {
                    clickCount++;
                    iTween.MoveTo(this.Bikes, iTween.Hash(new object[]
                    {
                        "x",
                        clickCount * -this.increase,
                        "time",
                        0.5f
                    }));
                }
                // This path has no lower-bound check, unlike the GUI prev button, which is only
                // drawn while clickCount is above 0.
                if (this.hit.transform.name == "prev")
                {
                    clickCount--;
                    // Reaching page 0 uses the absolute target x = 0 * 30 = 0; otherwise the move
                    // is relative, adding 30 to the current world x, so a press during an
                    // unfinished tween starts from a mid-tween position.
                    if (clickCount < 1)
                    {
                        iTween.MoveTo(this.Bikes, iTween.Hash(new object[]
                        {
                            "x",
                            clickCount * this.increase,
                            "time",
                            0.1
                        }));
                    }
                    else
                    {
                        iTween.MoveTo(this.Bikes, iTween.Hash(new object[]
                        {
                            "x",
                            this.Bikes.transform.position.x + this.increase,
                            "time",
                            0.1
                        }));
                    }
                }
            }
        }
        // This runs on every frame a touch is held, and is skipped while the ad manager shows its
        // webview. The cast throws if Instance is not a BribeviaMoreGames.
        if (Input.GetMouseButton(0) && !((BribeviaMoreGames)BribeviaAdsManager.Instance).IsShowingWebview)
        {
            this.MovementControl(Input.mousePosition);
        }
    }

    void MovementControl(Vector2 position)
    {
    }

    /// <summary>
    /// OnGUI can run several times per frame, but GUI.Button returns true only on the event that
    /// completes a click. Button sides are Screen.width / 15 with integer division, so a
    /// 1920-pixel-wide screen gives 128-pixel buttons.
    /// </summary>
    void OnGUI()
    {
        // The next arrow is drawn only while clickCount is 3 or less, so this path raises it to at
        // most 4 (x = -120).
        if (clickCount <= 3 && GUI.Button(new Rect(Screen.width / 1.15f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), string.Empty, this.next))
        {
            clickCount++;
            if (clickCount >= 5)
            {
                clickCount = 0;
            }
            iTween.MoveTo(this.Bikes, iTween.Hash(new object[]
            {
                "x",
                clickCount * -this.increase,
                "time",
                0.5f
            }));
        }
        // The prev arrow is drawn only on pages above 0, and is placed near the left edge at
        // Screen.width / 9.2.
        if (clickCount > 0 && GUI.Button(new Rect(Screen.width / 9.2f, Screen.height / 1.85f, Screen.width / 15, Screen.width / 15), "\t", this.prev))
        {
            if (this.increment <= -360f)
            {
                this.increment = 0f;
            }
            clickCount--;
            // Same absolute-or-relative rule as the raycast prev path, but tweened over 0.5 s
            // instead of 0.1 s.
            if (clickCount < 1)
            {
                iTween.MoveTo(this.Bikes, iTween.Hash(new object[]
                {
                    "x",
                    clickCount * this.increase,
                    "time",
                    0.5
                }));
            }
            else
            {
                iTween.MoveTo(this.Bikes, iTween.Hash(new object[]
                {
                    "x",
                    this.Bikes.transform.position.x + this.increase,
                    "time",
                    0.5f
                }));
            }
        }
    }
}
