/// <summary>
/// Shows a button labelled with the shared player name, and pressing it opens the on-screen
/// keyboard.
/// </summary>
[System.Serializable]
public class Keyboard : UnityEngine.MonoBehaviour {
    private UnityEngine.iPhoneKeyboard keyboard0;
    public string tempString;
    public Keyboard() => tempString = string.Empty;
    [System.NonSerialized]
    public static string playerName0 = "Red";
    public virtual void OnGUI() {
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(200, 400, 150, 50), playerName0)) keyboard0 = UnityEngine.iPhoneKeyboard.Open(tempString, UnityEngine.iPhoneKeyboardType.Default, false, false, false, false, "Enter Your Name Here");
        // Once opened, keyboard0 stays set, so playerName0 follows the keyboard text on every GUI
        // pass.
        if (keyboard0 != null) playerName0 = keyboard0.text;
    }
}
