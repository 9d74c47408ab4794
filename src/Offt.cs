/*
 * Off button paired with Ont: a touch released on its texture sets no and clears Ont.ns, and each
 * frame tints blue 0 while no holds, else 0.5.
 */
using UnityEngine;

public class Offt : MonoBehaviour {
	GUITexture gui;
	/// <summary>
	/// Starts true, so Offt shows selected until Ont is tapped.
	/// </summary>
	public static bool no=true;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
		if(no==true){
				Color color = guiTexture.color;
				color.b=0;
				guiTexture.color = color;
		}
		if(no==false){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
		}
		if(GameObject.Find("Offt").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
						no=true;
						Ont.ns=false;
					}
				}
		}
	}
}
