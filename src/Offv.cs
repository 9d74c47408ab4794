/*
 * Off button paired with Onv: a touch released on its texture sets np and clears Onv.nt, and each
 * frame tints blue 0 while np holds, else 0.5.
 */
using UnityEngine;

public class Offv : MonoBehaviour {
	GUITexture gui;
	public static bool np=true;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
		if(np==true){
				Color color = guiTexture.color;
				color.b=0;
				guiTexture.color = color;
		}
		if(np==false){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
		}
		// Counts only touches ending over this texture while the object named Offv is enabled.
		if(GameObject.Find("Offv").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
						np=true;
						Onv.nt=false;
					}
				}
		}
	}
}
