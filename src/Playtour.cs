/*
 * Fades the main menu textures out or back in, and starts the demo scene when this object's
 * texture is tapped. Update runs select each frame, which applies whichever static flag, fadingin
 * or fadingout, is raised to the Tour, Exhibition, Game and Arrow1pl textures, looked up by name
 * each time. A tap is accepted only when the Tour texture is enabled and at least half opaque, so
 * input is ignored while the menu is faded out. Finishing the fade out hands control to Newtour by
 * raising its fadingout flag.
 */
using UnityEngine;

public class Playtour : MonoBehaviour {
	
	private GUITexture gui;
	/// <summary>
	/// Public static, so any script can start the fade out; select clears it once the Tour texture
	/// reaches zero alpha.
	/// </summary>
	public static bool fadingin = false;
	public static bool fadingout = false;
		
	// Use this for initialization
	public virtual void Start () {
	
	gui = (GUITexture) GetComponent(typeof(GUITexture));
	
	}
	
	
	// Update is called once per frame
	public virtual void Update () {
		select();
		// Below half alpha the menu is still fading, so taps are ignored; 0.5 is the level where
		// the fade in stops.
		if (GameObject.Find("Tour").guiTexture.color.a < 0.5f) {
		}
		else if ( ( ( GameObject.Find("Tour").guiTexture.enabled == true ) && ( Input.touchCount > 0 ) ) ) {
			for( int i = 0;
				i < Input.touchCount; i++ ) {
				Touch touch = Input.GetTouch( i );
				// Only a touch that ends inside this object's own texture counts, and each touch
				// in the frame is checked separately.
				if(touch.phase == TouchPhase.Ended && (guiTexture.HitTest(touch.position)))
					Application.LoadLevel("Tennis Demo");
			}
	
		}
		
	}
	
	public virtual void select () {
		bool se = true;
		if (fadingin == se) {
			int colorR = 0;
			// This button's blue channel is set to 0 while the menu fades out and to 0.5 while it
			// fades in.
			Color tempColor = (Color)guiTexture.color;
			float pk;
			tempColor.b = pk = colorR;
			Color pl;
			guiTexture.color = pl = (Color)tempColor;
			// Alpha falls by half a unit per second, so a texture at 0.5 reaches 0 after about one
			// second.
			float newAlpha = GameObject.Find("Tour").guiTexture.color.a - Time.deltaTime/2;
			Color tempColor2 = GameObject.Find("Tour").guiTexture.color;
			float pn;
			tempColor2.a = pn = newAlpha;
			Color po;
			GameObject.Find("Tour").guiTexture.color = po = (Color)tempColor2;
			float newAlpha3 = GameObject.Find("Exhibition").guiTexture.color.a - Time.deltaTime/2;
			Color tempColor4 = GameObject.Find("Exhibition").guiTexture.color;
			float pq;
			tempColor4.a = pq = newAlpha3;
			Color pr;
			GameObject.Find("Exhibition").guiTexture.color = pr = (Color)tempColor4;
			float newAlpha4 = GameObject.Find("Game").guiTexture.color.a - Time.deltaTime/2;
			Color tempColor5 = GameObject.Find("Game").guiTexture.color;
			float pt;
			tempColor5.a = pt = newAlpha4;
			Color pu;
			GameObject.Find("Game").guiTexture.color = pu = (Color)tempColor5;
			float newAlpha5 = GameObject.Find("Arrow1pl").guiTexture.color.a - Time.deltaTime/2;
			Color tempColor6 = GameObject.Find("Arrow1pl").guiTexture.color;
			float pw;
			tempColor6.a = pw = newAlpha5;
			Color px;
			GameObject.Find("Arrow1pl").guiTexture.color = px = (Color)tempColor6;
			// Once Tour is fully transparent, all four textures are disabled and control passes to
			// Newtour through its flag.
			if (GameObject.Find("Tour").guiTexture.color.a <= 0) {
				GameObject.Find("Tour").guiTexture.enabled = false;
				GameObject.Find("Exhibition").guiTexture.enabled = false;
				GameObject.Find("Game").guiTexture.enabled = false;
				GameObject.Find("Arrow1pl").guiTexture.enabled = false;
				Newtour.fadingout = true;
				fadingin = false;
			}
		}
		if (fadingout == se) {
			float colorR2 = 0.5f;
			Color tempColor3 = (Color)guiTexture.color;
			float pz;
			tempColor3.b = pz = colorR2;
			Color qa;
			guiTexture.color = qa = (Color)tempColor3;
			GameObject.Find("Tour").guiTexture.enabled = true;
			GameObject.Find("Exhibition").guiTexture.enabled = true;
			GameObject.Find("Game").guiTexture.enabled = true;
			float newAlpha1 = GameObject.Find("Tour").guiTexture.color.a + Time.deltaTime/2;
			Color tempColor7 = GameObject.Find("Tour").guiTexture.color;
			float qc;
			tempColor7.a = qc = newAlpha1;
			Color qd;
			GameObject.Find("Tour").guiTexture.color = qd = (Color)tempColor7;
			float newAlpha2 = GameObject.Find("Exhibition").guiTexture.color.a + Time.deltaTime/2;
			Color tempColor8 = GameObject.Find("Exhibition").guiTexture.color;
			float qf;
			tempColor8.a = qf = newAlpha2;
			Color qg;
			GameObject.Find("Exhibition").guiTexture.color = qg = (Color)tempColor8;
			float newAlpha6 = GameObject.Find("Game").guiTexture.color.a + Time.deltaTime/2;
			Color tempColor9 = GameObject.Find("Game").guiTexture.color;
			float qi;
			tempColor9.a = qi = newAlpha6;
			Color qj;
			GameObject.Find("Game").guiTexture.color = qj = (Color)tempColor9;
			// The fade stops at Tour alpha 0.5; the last frame's step can leave alpha slightly
			// above that.
			if(GameObject.Find("Tour").guiTexture.color.a >= 0.5f){
				fadingout = false;
			}
		}
	}
}
