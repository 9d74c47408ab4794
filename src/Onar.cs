/*
 * On button: a touch released on its texture sets nq and clears Offar.nm, and each frame tints
 * blue 0 while nq holds, else 0.5.
 */
using UnityEngine;

public class Onar : MonoBehaviour {
	GUITexture gui;
	/// <summary>
	/// Defaults to false, so the texture starts at blue 0.5.
	/// </summary>
	public static bool nq;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
		if(nq==true){
				Color color = guiTexture.color;
				color.b=0;
				guiTexture.color = color;
		}
		if(nq==false){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
		}
		if(GameObject.Find("Onar").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
						nq=true;
						Offar.nm=false;
					}
				}
		}
	}
}
