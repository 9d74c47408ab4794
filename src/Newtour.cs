/*
 * Runs a tour menu. A touch that begins on this texture while New Game is enabled and at least
 * half visible stops the camera's audio, plays the Single object's audio, writes starting Tour,
 * Round and Rank values to PlayerPrefs, and sets fadingin. select then fades New Game, Continue,
 * Game1 and Arrowtour out, disables them and sets Go.fadingout. The fadingout flag runs the
 * reverse fade, enabling the textures and raising them back to half alpha.
 */
using UnityEngine;

public class Newtour : MonoBehaviour {
	
	private GUITexture gui;
	
	/// <summary>
	/// Set by Update on a tap and cleared by select when the textures have faded out. fadingout is
	/// likewise cleared by select when they reach 0.5.
	/// </summary>
	public static bool fadingin=false;
	public static bool fadingout=false;
	
	// Use this for initialization
	void Start () {
		gui = (GUITexture) this.GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	void Update () {
		bool buo = true;
		select();
		// Both conditions keep taps from starting a tour while New Game is hidden or part-way
		// through a fade.
		if(GameObject.Find("New Game").guiTexture.color.a >= 0.5f && GameObject.Find("New Game").guiTexture.enabled == buo){
				 if(Input.touchCount > 0){
				    // Get the position of the first touch
				    for(var i=0; i < Input.touchCount; ++i) 
				    {
						var touch = Input.GetTouch(i);
				    	// If the phase of the touch is a touchbegin, then...
						if (touch.phase == TouchPhase.Began && gui.HitTest(touch.position)){
							GameObject.Find("Main Camera").audio.Stop();
							GameObject.Find("Single").audio.Play();
							// These writes replace any stored values for the three keys, so every
							// tap on New Game starts progress over.
							PlayerPrefs.SetInt("Tour", 1);
							PlayerPrefs.SetInt("Round", 1);
							PlayerPrefs.SetInt("Rank", 100);
				        	fadingin = true;
						}
				    }
				}
		}
	}
	
	public void select () {
			bool buo = true;
		// Arrowtour's alpha falls with the others, as in Continue, so it takes no tap during the
		// fade-out.
		if (fadingin == buo) {
			// This sets the blue channel of this object's texture, not its alpha, to 0 while the
			// fade runs. The fadingout branch sets it back to 0.5.
			var alpha = 0;
			var colb =  guiTexture.color;
			colb.b = alpha;
			guiTexture.color = colb;
			// Each frame alpha falls by half of Time.deltaTime, which is 0.5 per second. From 0.5,
			// the textures reach 0 in about one second.
			var alpha1 =  GameObject.Find("New Game").guiTexture.color.a - Time.deltaTime/2;
			var col1 = GameObject.Find("New Game").guiTexture.color;
			col1.a = alpha1;	
			GameObject.Find("New Game").guiTexture.color = col1;
			var alpha2 =  GameObject.Find("Continue").guiTexture.color.a - Time.deltaTime/2;
			var col2 = GameObject.Find("Continue").guiTexture.color;
			col2.a = alpha2;	
			GameObject.Find("Continue").guiTexture.color = col2;
			var alpha3 =  GameObject.Find("Game1").guiTexture.color.a - Time.deltaTime/2;
			var col3 = GameObject.Find("Game1").guiTexture.color;
			col3.a = alpha3;	
			GameObject.Find("Game1").guiTexture.color = col3;
			var alpha4 =  GameObject.Find("Arrowtour").guiTexture.color.a - Time.deltaTime/2;
			var col4 = GameObject.Find("Arrowtour").guiTexture.color;
			col4.a = alpha4;	
			GameObject.Find("Arrowtour").guiTexture.color = col4;
			// New Game's alpha alone decides when the fade ends.
			if(GameObject.Find("New Game").guiTexture.color.a <= 0f){
				GameObject.Find("New Game").guiTexture.enabled = false;
				GameObject.Find("Continue").guiTexture.enabled = false;
				GameObject.Find("Game1").guiTexture.enabled = false;
				GameObject.Find("Arrowtour").guiTexture.enabled = false;
				// Go.fadingout is raised only once these textures are disabled, in the same frame
				// that fadingin clears.
				Go.fadingout = true;
				fadingin = false;
			}
		}
		if ( fadingout == buo) {
			var alpha = 0.5f;
			var colb =  guiTexture.color;
			colb.b = alpha;
			guiTexture.color = colb;
			// The textures are enabled on every frame of this fade so they show as their alpha
			// rises.
			GameObject.Find("New Game").guiTexture.enabled = true;
			GameObject.Find("Continue").guiTexture.enabled = true;
			GameObject.Find("Game1").guiTexture.enabled = true;
			GameObject.Find("Arrowtour").guiTexture.enabled = true;
			var alpha1 =  GameObject.Find("New Game").guiTexture.color.a + Time.deltaTime/2;
			var col1 = GameObject.Find("New Game").guiTexture.color;
			col1.a = alpha1;	
			GameObject.Find("New Game").guiTexture.color = col1;
			var alpha2 =  GameObject.Find("Continue").guiTexture.color.a + Time.deltaTime/2;
			var col2 = GameObject.Find("Continue").guiTexture.color;
			col2.a = alpha2;	
			GameObject.Find("Continue").guiTexture.color = col2;
			var alpha3 =  GameObject.Find("Game1").guiTexture.color.a + Time.deltaTime/2;
			var col3 = GameObject.Find("Game1").guiTexture.color;
			col3.a = alpha3;	
			GameObject.Find("Game1").guiTexture.color = col3;
			var alpha4 =  GameObject.Find("Arrowtour").guiTexture.color.a + Time.deltaTime/2;
			var col4 = GameObject.Find("Arrowtour").guiTexture.color;
			col4.a = alpha4;	
			GameObject.Find("Arrowtour").guiTexture.color = col4;
			// The fade stops at 0.5, not 1. That is the level Update checks on New Game before
			// accepting a tap.
			if(GameObject.Find("New Game").guiTexture.color.a >= 0.5f) fadingout = false;	
		}
	}
}
