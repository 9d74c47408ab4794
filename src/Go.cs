using UnityEngine;

/// <summary>
/// The Go button: the court and tour menus hand on to it through fadingout, and a tap on it loads the
/// round screen.
/// </summary>
public class Go : MonoBehaviour {
	
	private GUITexture gui;
	
	public static bool fadingout;
	
	void Start () {
		gui = (GUITexture) this.GetComponent(typeof(GUITexture));
	}
	
	void Update () {
		select();
		if (GameObject.Find("Go").guiTexture.color.a >= 0.5f && GameObject.Find("Go").guiTexture.enabled && Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended && gui.HitTest(touch.position)) {
					Color colb = guiTexture.color;
					colb.b = 0;
					guiTexture.color = colb;
					Application.LoadLevel("Tennis Round");
				}
			}
		}
	}
	
	/// <summary>
	/// Enables Go and raises its alpha by deltaTime/2 a frame until 0.5, as Newgame does.
	/// </summary>
	public void select () {
		if (fadingout) {
			GameObject.Find("Go").guiTexture.enabled = true;
			Color color = GameObject.Find("Go").guiTexture.color;
			color.a += Time.deltaTime/2;
			GameObject.Find("Go").guiTexture.color = color;
			if (GameObject.Find("Go").guiTexture.color.a >= 0.5f) fadingout = false;
		}
	}
}
