/*
 * Fades a menu of five textures named Single, Multi, Home, Help and Options up and down by alpha,
 * and also acts as the Options button. Here fadingout drives the fade up and fadingin the fade
 * down. Start sets fadingout, and select, called each frame from Update, advances whichever flag
 * is set. A touch released on this texture once alpha reaches 0.5 sets fadingin. When the fade
 * down ends, all five textures are disabled and Arrowopt.fadingout is set.
 */
using UnityEngine;

public class Options : MonoBehaviour {
	GUITexture gui;
    public static bool fadingin = false;
    public static bool fadingout = false;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		fadingout = true;
	}
	
	// Update is called once per frame
	public void Update () {
		select();
		// Taps are ignored until the menu has faded up to alpha 0.5.
		if(GameObject.Find("Options").guiTexture.color.a >= 0.5f){
		if(GameObject.Find("Options").guiTexture.enabled==true && Input.touchCount>0){
			for(int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
					fadingin=true;
				}
		}
		}
	}
   public void select(){
    	if(fadingin){
			Color color = guiTexture.color;
			color.b=0;
			guiTexture.color = color;
           	// Alpha drops by deltaTime/2, which is 0.5 per second, so going from 0.5 to 0 takes
           	// about one second. At 60 fps that is about 0.0083 per frame.
           	AddAlpha("Single", -Time.deltaTime/2);
            AddAlpha("Multi", -Time.deltaTime/2);
            AddAlpha("Home", -Time.deltaTime/2);
            AddAlpha("Help", -Time.deltaTime/2);
            AddAlpha("Options", -Time.deltaTime/2);
            // Single serves as the gauge for all five textures, since they change by the same
            // amount each frame.
            if(GameObject.Find("Single").guiTexture.color.a <=0){
                GameObject.Find("Single").guiTexture.enabled=false;
                GameObject.Find("Multi").guiTexture.enabled=false;
                GameObject.Find("Home").guiTexture.enabled=false;
                GameObject.Find("Help").guiTexture.enabled=false;
                GameObject.Find("Options").guiTexture.enabled=false;
				Arrowopt.fadingout = true;
                fadingin = false;
            }
        }
    	if(fadingout){
			Color color = guiTexture.color;
			color.b=0.5f;
			guiTexture.color = color;
           	GameObject.Find("Single").guiTexture.enabled=true;
            GameObject.Find("Multi").guiTexture.enabled=true;
           	GameObject.Find("Home").guiTexture.enabled=true;
            GameObject.Find("Help").guiTexture.enabled=true;
            GameObject.Find("Options").guiTexture.enabled=true;
            AddAlpha("Single", Time.deltaTime/2);
            AddAlpha("Multi", Time.deltaTime/2);
            AddAlpha("Home", Time.deltaTime/2);
            AddAlpha("Help", Time.deltaTime/2);
            AddAlpha("Options", Time.deltaTime/2);
			 if(GameObject.Find("Single").guiTexture.color.a >=0.5f){
                fadingout = false;
            }
        }
	}
   /// <summary>
   /// Color is a struct, so the changed copy must be assigned back for the change to take effect.
   /// </summary>
   static void AddAlpha(string name, float delta){
		Color color = GameObject.Find(name).guiTexture.color;
		color.a += delta;
		GameObject.Find(name).guiTexture.color = color;
	}
}
