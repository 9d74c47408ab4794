/// <summary>
/// Keeps the shared static pressed flag in step with touches. A touch that has not ended and lies
/// on this object's GUI texture sets the flag, and the end of any touch clears it.
/// </summary>
[System.Serializable]
public class Joystick1pm : UnityEngine.MonoBehaviour {
    private UnityEngine.GUITexture gui;
    [System.NonSerialized]
    public static bool pressed;
    public virtual void Start() {
        gui = (UnityEngine.GUITexture)GetComponent(typeof(UnityEngine.GUITexture));
    }
    public virtual void Update() {
        if (UnityEngine.Input.touchCount > 0) {
            for (int i = 0; i < UnityEngine.Input.touchCount; i++) {
                UnityEngine.Touch touch = UnityEngine.Input.GetTouch(i);
                if (touch.phase != UnityEngine.TouchPhase.Ended && guiTexture.HitTest(touch.position)) pressed = true;
                // A touch ending anywhere clears the flag and resets Charge1m.stopanimation, and a
                // later touch in the same loop can set it again.
                if (touch.phase == UnityEngine.TouchPhase.Ended) {
                    pressed = false;
                    Charge1m.stopanimation = false;
                }
            }
        }
    }
}
