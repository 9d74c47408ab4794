/*
 * Turns the Clay button into a surface choice. When a touch ends on this texture while the Clay
 * texture is enabled and at least half opaque, it sets Clay.clay, clears the other three surface
 * flags and sets fadingin. Update starts select() every frame. While fadingin is set, select()
 * fades the six menu textures, and once Choose reaches zero alpha it hides them. It then either
 * loads the connection level after 5 seconds in multiplayer or hands off to Go.fadingout.
 */
using UnityEngine;
using System.Collections;

public class Clay : MonoBehaviour {
	
	public static bool clay;
	
	private GUITexture gui;
	
	public static bool fadingin;
	
	// Use this for initialization
	public void Start ()
	{
            gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
			
	// Update is called once per frame
	public void Update (){	
	// When fadingin is false the coroutine ends at once; it yields only in the multiplayer branch.
	StartCoroutine(select());
		// Touches are ignored once the Clay texture fades below half alpha, so taps during the
		// fade do nothing.
		if (GameObject.Find("Clay").guiTexture.color.a >= 0.5f &&
		GameObject.Find("Clay").guiTexture.enabled == true &&
		Input.touchCount > 0)
		 {
           		  for (int i = 0; i < Input.touchCount; i++)
            		  {
              		  Touch t = Input.GetTouch(i);
  			
 			      // The choice fires when the finger lifts over this texture, not when it first
 			      // touches.
 			      if (t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position))
			      {
				clay = true;
				Grass.grass = false;
				Hardb.hardb = false;
				Hardg.hardg = false;
				fadingin = true;	
				// In multiplayer the menu music is swapped for this button's sound.
				if (Menu2.multi == true){
					GameObject.Find("Single").audio.Stop();
					GameObject.Find("Clay").audio.Play();
				}
			      }
       			 }
  
    		}	
	}
	
	public IEnumerator select(){
		bool fade = true;
		if (fadingin == fade) {	
			
			// Zeroing blue tints the chosen button while the rest fade.
			int startColor = 0;

			Color currentColor = guiTexture.color;
			currentColor.b = startColor;
			guiTexture.color = currentColor;

			currentColor = GameObject.Find("Choose").guiTexture.color;
			// Alpha falls by 0.5 per second, so an alpha of 0.5 reaches 0 after one second.
			currentColor.a -= (Time.deltaTime/2);
			GameObject.Find("Choose").guiTexture.color = currentColor;
		
					
			currentColor = GameObject.Find("Arrow").guiTexture.color;
			currentColor.a -= (Time.deltaTime/2);
			GameObject.Find("Arrow").guiTexture.color = currentColor;

			currentColor = GameObject.Find("Grass").guiTexture.color;
			currentColor.a -= (Time.deltaTime/2);
			GameObject.Find("Grass").guiTexture.color = currentColor;
					
			currentColor = GameObject.Find("Clay").guiTexture.color;
			currentColor.a -= (Time.deltaTime/2);
			GameObject.Find("Clay").guiTexture.color = currentColor;

			currentColor = GameObject.Find("Hardb").guiTexture.color;
			currentColor.a -= (Time.deltaTime/2);
			GameObject.Find("Hardb").guiTexture.color = currentColor;
					
			currentColor = GameObject.Find("Hardg").guiTexture.color;
			currentColor.a -= (Time.deltaTime/2);
			GameObject.Find("Hardg").guiTexture.color = currentColor;
		
			// Only Choose's alpha decides when the menu is hidden.
			if (GameObject.Find("Choose").guiTexture.color.a <= 0) {
			GameObject.Find("Clay").guiTexture.enabled = false;
			GameObject.Find("Hardb").guiTexture.enabled = false;
			GameObject.Find("Hardg").guiTexture.enabled = false;
			GameObject.Find("Grass").guiTexture.enabled = false;
			GameObject.Find("Arrow").guiTexture.enabled = false;
			GameObject.Find("Choose").guiTexture.enabled = false;
			GameObject.Find("Main Camera").audio.enabled = false;				
 					if (Menu2.multi == true){
						GameObject.Find("Loading").guiTexture.enabled = true;		
 						yield return new WaitForSeconds(5);
 						fadingin=false;	
						Application.LoadLevel("Tennis Connection");	
					} else {
 						// In single player Go.fadingout takes over, and fadingin is cleared so
 						// this block stops running.
 						Go.fadingout = true;
						fadingin=false;							
					}					
			}
		}
		
	}	
	
}
