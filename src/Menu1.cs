/// <summary>
/// Drives the first main-menu screen. Start resets the shared match state and hides the choose,
/// surface and option pictures. Update quits on Escape, runs select, and treats a touch released on
/// this texture as choosing single play. select fades the five main buttons out and then hands over
/// to Newgame.fadingout. While fadingout is set, it re-enables and tints those buttons and fades
/// them back in until Single reaches half alpha.
/// </summary>
[System.Serializable]
public class Menu1 : UnityEngine.MonoBehaviour {
    private UnityEngine.GUITexture gui;
    /// <summary>
    /// Set together with clearing Menu2.multi when a release on this texture picks single play.
    /// </summary>
    [System.NonSerialized]
    public static bool single;
    /// <summary>
    /// True while the main buttons fade out after a choice, and select clears it once Single's
    /// alpha reaches zero.
    /// </summary>
    [System.NonSerialized]
    public static bool fadingin;
    /// <summary>
    /// True while the main buttons fade back in. This class never sets it and clears it once
    /// Single's alpha is back to 0.5.
    /// </summary>
    [System.NonSerialized]
    public static bool fadingout;
    public virtual void Start() {
        // Locks the screen to landscape before the menu is shown.
        UnityEngine.Screen.orientation = UnityEngine.ScreenOrientation.LandscapeLeft;
        // Returns the shared score state to a fresh match: both points "00", every game and set
        // count zero, only the first-set flag on, and no tiebreak.
        Score.onservice = true;
        Score.punto0 = "00";
        Score.punto1 = "00";
        Score.game11 = 0;
        Score.game21 = 0;
        Score.game31 = 0;
        Score.game10 = 0;
        Score.game20 = 0;
        Score.game30 = 0;
        Score.setn0 = 0;
        Score.setn1 = 0;
        Score.set01 = true;
        Score.set02 = false;
        Score.set03 = false;
        Score.tiebreak = false;
        // Clears bounce counts and hit flags and sets both serve flags, so play restarts from a
        // serve.
        Dentro0.rimbalzo = 0;
        Dentro1.rimbalzo = 0;
        DentroS.rimbalzo = 0;
        Interact.colpita0 = false;
        Interact.colpita1 = false;
        Servizio.serve = true;
        Servizio0.serve = true;
        DentroS.entrata = false;
        gui = (UnityEngine.GUITexture)GetComponent(typeof(UnityEngine.GUITexture));
        // Every object named below must exist with a GUITexture, or the access throws. Only alpha
        // is zeroed, so each picture stays enabled but invisible.
        UnityEngine.Color color = UnityEngine.GameObject.Find("Choose").guiTexture.color;
        // Color is a struct, so a copy is changed and written back, because assigning color.a
        // straight through the property would not compile.
        color.a = 0;
        UnityEngine.GameObject.Find("Choose").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Arrow").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Arrow").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Grass").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Grass").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Clay").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Clay").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Hardb").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Hardb").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Hardg").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Hardg").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Optionsmenu").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Optionsmenu").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Arrowopt").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Arrowopt").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("B1").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("B1").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("B3").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("B3").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Offt").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Offt").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Offv").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Offv").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Ont").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Ont").guiTexture.color = color;
        color = UnityEngine.GameObject.Find("Onv").guiTexture.color;
        color.a = 0;
        UnityEngine.GameObject.Find("Onv").guiTexture.color = color;
    }
    public virtual void Update() {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape)) UnityEngine.Application.Quit();
        // select runs before the touch check, so a choice made this frame starts fading on the
        // next frame.
        select();
        // Touches count only while Single is enabled and at least half opaque, which ignores taps
        // during a fade-out; 0.5 is also where the fade-in stops.
        if (!(UnityEngine.GameObject.Find("Single").guiTexture.color.a < 0.5f) && UnityEngine.GameObject.Find("Single").guiTexture.enabled && UnityEngine.Input.touchCount > 0) {
            for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                // Only a touch ending on this object's texture counts, so the choice fires on
                // release rather than on press.
                if (touch.phase == UnityEngine.TouchPhase.Ended && guiTexture.HitTest(touch.position)) {
                    Menu2.multi = false;
                    single = true;
                    fadingin = true;
                }
            }
        }
    }
    public virtual void select() {
        UnityEngine.Color color;
        // Alpha drops by deltaTime/2 per frame, which is 0.5 per second, so from 0.5 the buttons
        // reach zero in about one second, or about 60 frames at 60 fps.
        if (fadingin) {
            color = guiTexture.color;
            color.b = 0;
            guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Single").guiTexture.color;
            color.a -= UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Single").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Multi").guiTexture.color;
            color.a -= UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Multi").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Home").guiTexture.color;
            color.a -= UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Home").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Help").guiTexture.color;
            color.a -= UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Help").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Options").guiTexture.color;
            color.a -= UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Options").guiTexture.color = color;
            // Only Single's alpha is tested, and the other four drop by the same amount each
            // frame. At zero or below, all five are disabled and control passes to
            // Newgame.fadingout.
            if (!(UnityEngine.GameObject.Find("Single").guiTexture.color.a > 0)) {
                UnityEngine.GameObject.Find("Single").guiTexture.enabled = false;
                UnityEngine.GameObject.Find("Multi").guiTexture.enabled = false;
                UnityEngine.GameObject.Find("Home").guiTexture.enabled = false;
                UnityEngine.GameObject.Find("Help").guiTexture.enabled = false;
                UnityEngine.GameObject.Find("Options").guiTexture.enabled = false;
                Newgame.fadingout = true;
                // Clearing the flag here stops further alpha decrements on later frames.
                fadingin = false;
            }
        }
        if (fadingout) {
            color = guiTexture.color;
            // Each frame of the fade-in sets blue to 0.5 on this and several other menu items and
            // re-enables the five buttons before raising their alpha.
            color.b = 0.5f;
            guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Multi").guiTexture.color;
            color.b = 0.5f;
            UnityEngine.GameObject.Find("Multi").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Exhibition").guiTexture.color;
            color.b = 0.5f;
            UnityEngine.GameObject.Find("Exhibition").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Arrowtour").guiTexture.color;
            color.b = 0.5f;
            UnityEngine.GameObject.Find("Arrowtour").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Arrow1pl").guiTexture.color;
            color.b = 0.5f;
            UnityEngine.GameObject.Find("Arrow1pl").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Arrow").guiTexture.color;
            color.b = 0.5f;
            UnityEngine.GameObject.Find("Arrow").guiTexture.color = color;
            UnityEngine.GameObject.Find("Single").guiTexture.enabled = true;
            color = UnityEngine.GameObject.Find("Tour").guiTexture.color;
            color.b = 0.5f;
            UnityEngine.GameObject.Find("Tour").guiTexture.color = color;
            UnityEngine.GameObject.Find("Multi").guiTexture.enabled = true;
            UnityEngine.GameObject.Find("Home").guiTexture.enabled = true;
            UnityEngine.GameObject.Find("Help").guiTexture.enabled = true;
            UnityEngine.GameObject.Find("Options").guiTexture.enabled = true;
            // Alpha rises at 0.5 per second, so from zero the buttons are half opaque after about
            // one second.
            color = UnityEngine.GameObject.Find("Single").guiTexture.color;
            color.a += UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Single").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Multi").guiTexture.color;
            color.a += UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Multi").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Home").guiTexture.color;
            color.a += UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Home").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Help").guiTexture.color;
            color.a += UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Help").guiTexture.color = color;
            color = UnityEngine.GameObject.Find("Options").guiTexture.color;
            color.a += UnityEngine.Time.deltaTime / 2f;
            UnityEngine.GameObject.Find("Options").guiTexture.color = color;
            // Stopping at 0.5 rather than 1 matches the threshold the touch check in Update
            // requires, so the buttons accept taps as soon as the fade ends.
            if (!(UnityEngine.GameObject.Find("Single").guiTexture.color.a < 0.5f)) fadingout = false;
        }
    }
}
