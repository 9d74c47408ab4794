/*
 * On button paired with Offt: a touch released on its texture sets ns and clears Offt.no, and each
 * frame tints blue 0 while ns holds, else 0.5.
 */
using UnityEngine;

public class Ont : MonoBehaviour {
	GUITexture gui;
	public static bool ns;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
		if(ns==true){
				Color color = guiTexture.color;
				color.b=0;
				guiTexture.color = color;
		}
		if(ns==false){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
		}
		// Several hits in one frame only repeat the same two assignments.
		if(GameObject.Find("Ont").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
						ns=true;
						Offt.no=false;
					}
				}
		}
	}
}
