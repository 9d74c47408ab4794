/*
 * Back arrow for a network screen: when a touch ends over this GUITexture while the object named
 * Arrow is enabled and at least half opaque, it zeroes its blue channel, destroys the Connect
 * object and loads Tennis Menu.
 */
using UnityEngine;

public class Arrownetwork : MonoBehaviour {
	private GUITexture gui;
	// Use this for initialization
	public void Start () {
        gui = (GUITexture) GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	public void Update () {
    bool on = true;
    if (GameObject.Find("Arrow").guiTexture.color.a>= 0.5f)
     
     {
 if(GameObject.Find("Arrow").guiTexture.enabled==on){

     int count0 = Input.touchCount;
     if (count0 > 0) {
     for (int k = 0; k < Input.touchCount; k += 1) {
     
  Touch touch = Input.GetTouch(k);
     
  if ((touch.phase == TouchPhase.Ended) && gameObject.guiTexture.HitTest(touch.position)) { 
	int i = 0;
	GUITexture guiT = guiTexture;
	Color c = guiT.color;
	c.b = i;
    guiTexture.color = c; 
    Destroy(GameObject.Find("Connect"));
	Application.LoadLevel("Tennis Menu");
  }
 }
        }
    }
    }
    }
}
