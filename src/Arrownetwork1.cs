/*
 * Works like the other network back arrow, but a touch ending over it also calls
 * Network.Disconnect before destroying Connect and loading Tennis Connection; the opacity and
 * enabled gate reads the object found by the name Arrow.
 */
using UnityEngine;

public class Arrownetwork1 : MonoBehaviour {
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
	Network.Disconnect();
	Application.LoadLevel("Tennis Connection");
  }
 }
        }
    }
    }
    }
}
