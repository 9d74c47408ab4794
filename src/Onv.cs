/*
 * On button paired with Offv: a touch released on its texture sets nt and clears Offv.np, and each
 * frame tints blue 0 while nt holds, else 0.5.
 */
using UnityEngine;

public class Onv : MonoBehaviour {
	GUITexture gui;
	/// <summary>
	/// Starts false while Offv.np starts true, so Offv begins selected.
	/// </summary>
	public static bool nt;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
		if(nt==true){
				Color color = guiTexture.color;
				color.b=0;
				guiTexture.color = color;
		}
		if(nt==false){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
		}
		if(GameObject.Find("Onv").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
						nt=true;
						Offv.np=false;
					}
				}
		}
	}
}
