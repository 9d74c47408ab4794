using UnityEngine;

/// <summary>
/// Exhibition button of the single-player menu: a tap marks an exhibition match (Round reads it,
/// Back clears it), fades the single-player menu out and then the court choice in.
/// </summary>
public class Exhibition : MonoBehaviour {
	
	private GUITexture gui;
	
	public static bool exhibition;
	public static bool fadingin;
	public static bool fadingout;
	
	void Start () {
		gui = (GUITexture) this.GetComponent(typeof(GUITexture));
	}
	
	void Update () {
		select();
		// Taps count only once Exhibition is at least half visible and enabled.
		if (GameObject.Find("Exhibition").guiTexture.color.a >= 0.5f && GameObject.Find("Exhibition").guiTexture.enabled && Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended && gui.HitTest(touch.position)) {
					exhibition = true;
					fadingin = true;
				}
			}
		}
	}
	
	public void select () {
		string[] menu = { "Tour", "Exhibition", "Game", "Arrow1pl" };
		string[] courts = { "Choose", "Arrow", "Grass", "Clay", "Hardb", "Hardg" };
		if (fadingin) {
			Color colb = guiTexture.color;
			colb.b = 0;
			guiTexture.color = colb;
			foreach (string name in menu) AddAlpha(name, -Time.deltaTime/2);
			// Only Tour is tested; the others fade at the same rate.
			if (GameObject.Find("Tour").guiTexture.color.a <= 0) {
				foreach (string name in menu) GameObject.Find(name).guiTexture.enabled = false;
				fadingout = true;
				fadingin = false;
			}
		}
		// The court choice is enabled before its alpha rises; at 0.5 the courts take taps.
		if (fadingout) {
			foreach (string name in courts) GameObject.Find(name).guiTexture.enabled = true;
			foreach (string name in courts) AddAlpha(name, Time.deltaTime/2);
			if (GameObject.Find("Choose").guiTexture.color.a >= 0.5f) fadingout = false;
		}
	}
	
	static void AddAlpha (string name, float delta) {
		Color color = GameObject.Find(name).guiTexture.color;
		color.a += delta;
		GameObject.Find(name).guiTexture.color = color;
	}
}
