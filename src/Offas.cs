/*
 * Off button paired with Onas: a touch released on its texture sets nn and clears Onas.nr, and
 * each frame the blue channel shows nn.
 */
using UnityEngine;

public class Offas : MonoBehaviour {
	GUITexture gui;
	public static bool nn;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
		// Blue is 0 while nn is set and 0.5 while it is clear. Color is a struct, so the edited
		// copy is written back.
		if(nn==true){
				Color color = guiTexture.color;
				color.b=0;
				guiTexture.color = color;
		}
		if(nn==false){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
		}
		if(GameObject.Find("Offas").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
						nn=true;
						Onas.nr=false;
					}
				}
		}
	}
}
