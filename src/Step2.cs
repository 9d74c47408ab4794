using UnityEngine;

/// <summary>
/// The help scene's second step: Step1 fades it in through fadingout; a tap fades it out and then
/// loads the menu.
/// </summary>
public class Step2 : MonoBehaviour {
	
	private GUITexture gui;
	
	public static bool fadingin;
	public static bool fadingout;
	
	void Start () {
		gui = (GUITexture) this.GetComponent(typeof(GUITexture));
	}
	
	void Update () {
		select();
		if (GameObject.Find("Step2").guiTexture.color.a >= 0.5f && GameObject.Find("Step2").guiTexture.enabled && Input.touchCount > 0) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch(i);
				if (touch.phase == TouchPhase.Ended && gui.HitTest(touch.position))
					fadingin = true;
			}
		}
	}
	
	public void select () {
		if (fadingin) {
			Color color = guiTexture.color;
			color.b = 0;
			color.a -= Time.deltaTime/2;
			guiTexture.color = color;
			if (guiTexture.color.a <= 0) {
				guiTexture.enabled = false;
				fadingin = false;
				Application.LoadLevel("Tennis Menu");
			}
		}
		if (fadingout) {
			Color color = guiTexture.color;
			color.b = 0.5f;
			color.a += Time.deltaTime/2;
			guiTexture.color = color;
			guiTexture.enabled = true;
			if (guiTexture.color.a >= 0.5f) fadingout = false;
		}
	}
}
