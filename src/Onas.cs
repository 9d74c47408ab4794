/*
 * On button paired with Offas: a touch released on its texture sets nr and clears Offas.nn, and
 * each frame tints blue 0 while nr holds, else 0.5.
 */
using UnityEngine;

public class Onas : MonoBehaviour {
	GUITexture gui;
	/// <summary>
	/// Starts true while Offas.nn starts false, so the pair begins with Onas selected.
	/// </summary>
	public static bool nr=true;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
		if(nr==true){
				Color color = guiTexture.color;
				color.b=0;
				guiTexture.color = color;
		}
		if(nr==false){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
		}
		if(GameObject.Find("Onas").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
						nr=true;
						Offas.nn=false;
					}
				}
		}
	}
}
