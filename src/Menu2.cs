/*
 * Runs a menu screen. On start it resets static match state held by other scripts and makes a set
 * of named GUITextures invisible by zeroing their alpha. Each frame it advances fades of five main
 * buttons (Single, Multi, Home, Help, Options), driven by the static fadingin and fadingout flags.
 * It loads "Tennis Demo" when a touch begins on this object's texture while Multi is shown. A
 * completed fadingin fade hides the buttons, shows Loading, waits five seconds and loads "Tennis
 * Connection".
 */
using UnityEngine;
using System.Collections;

public class Menu2 : MonoBehaviour {
	
	/// <summary>
	/// This object's texture, fetched once in Start and used by Update to hit-test touches.
	/// </summary>
	private GUITexture gui;
	
	public static bool multi = false;
	
	/// <summary>
	/// Static flags that select reads on every run: fadingin lowers the five buttons' alpha and
	/// ends in a scene load, fadingout raises it back. select clears each flag when its fade
	/// completes.
	/// </summary>
	public static bool fadingin=false;
	public static bool fadingout=false;
	
	// Use this for initialization
	void Start () {
		// Score azzerato
		Scorem.onservice=true;
		// Static fields keep their values across scene loads, so the shared score state has to be
		// put back to a fresh match here.
		Scorem.punto0="00";
		Scorem.punto1="00";
		Scorem.game11=0;
		Scorem.game21=0;
		Scorem.game31=0;
		Scorem.game10=0;
		Scorem.game20=0;
		Scorem.game30=0;
		Scorem.setn0 =0;
		Scorem.setn1=0;
		Scorem.set01 =true;
		Scorem.set02=false;
		Scorem.set03=false;
		Scorem.tiebreak=false;
		// Hit rimbalzi
		Dentro0m.rimbalzo=0;
		// Dentro0m and Dentro1m are the counters Netcolliderm sets to 2 when the ball clone enters
		// its trigger.
		Dentro1m.rimbalzo=0;
		DentroSm.rimbalzo=0;
		// Hit natura campo
		Effetto.colpita0 = false;
		// These are the Effetto flags Netcolliderm checks to choose which counter to set.
		Effetto.colpita1 = false;
		// Per difetto servizio
		Servizio1m.serve=true;
		Servizio0m.serve=true;
		// Per rete servizio
		DentroSm.entrata=false;
		
		// Variabili per gui texture
		 gui = (GUITexture) this.GetComponent(typeof(GUITexture));
		
		// Each block copies the texture's color, zeroes the alpha and writes the color back. Color
		// is a struct, so its alpha can't be changed in place through the property. The int 0
		// converts to float.
		var alpha = 0;
		var col = GameObject.Find("Choose").guiTexture.color;
		col.a = alpha;
		GameObject.Find("Choose").guiTexture.color = col;
		var alphaf = 0;
		var colf = GameObject.Find("Arrow").guiTexture.color;
		colf.a = alphaf;	
		GameObject.Find("Arrow").guiTexture.color = colf;
		var alphag = 0;
		var colg = GameObject.Find("Grass").guiTexture.color;
		colg.a = alphag;	
		GameObject.Find("Grass").guiTexture.color = colg;
		var alphac = 0;
		var colc = GameObject.Find("Clay").guiTexture.color;
		colc.a = alphac;	
		GameObject.Find("Clay").guiTexture.color = colc;
		var alphablu = 0;
		var colblu = GameObject.Find("Hardb").guiTexture.color;
		colblu.a = alphablu;	
		GameObject.Find("Hardb").guiTexture.color = colblu;
		var alphacin = 0;
		var colcin = GameObject.Find("Hardg").guiTexture.color;
		colcin.a = alphacin;	
		GameObject.Find("Hardg").guiTexture.color = colcin;
		var alphao=0;
		var colo = GameObject.Find("Optionsmenu").guiTexture.color;
		colo.a = alphao;	
		GameObject.Find("Optionsmenu").guiTexture.color = colo;
		var alphaarr=0;
		var colarr = GameObject.Find("Arrowopt").guiTexture.color;
		colarr.a = alphaarr;	
		GameObject.Find("Arrowopt").guiTexture.color = colarr;
		var alphaba1=0;
		var colba1 = GameObject.Find("B1").guiTexture.color;
		colba1.a = alphaba1;	
		GameObject.Find("B1").guiTexture.color = colba1;
		var alphaba3=0;
		var colba3 = GameObject.Find("B3").guiTexture.color;
		colba3.a = alphaba3;	
		GameObject.Find("B3").guiTexture.color = colba3;
		var alphaoft=0;
		var colofft = GameObject.Find("Offt").guiTexture.color;
		colofft.a = alphaoft;	
		GameObject.Find("Offt").guiTexture.color = colofft;
		var alphaoffv=0;
		var coloffv = GameObject.Find("Offv").guiTexture.color;
		coloffv.a = alphaoffv;	
		GameObject.Find("Offv").guiTexture.color = coloffv;
		var alphaont=0;
		var colont = GameObject.Find("Ont").guiTexture.color;
		colont.a = alphaont;	
		GameObject.Find("Ont").guiTexture.color = colont;
		var alphaonv=0;
		var colonv = GameObject.Find("Onv").guiTexture.color;
		colonv.a = alphaonv;	
		GameObject.Find("Onv").guiTexture.color = colonv;
	}
	
	// Update is called once per frame
	void Update () {
				bool buo = true;
		
				// A new run of select starts every frame. A run finishes within that frame unless
				// it reaches the five-second wait.
				StartCoroutine(select ());
				// Touches count only while Multi is enabled and at least half visible, so taps
				// made while the buttons are fading are ignored.
				if(GameObject.Find("Multi").guiTexture.color.a >= 0.5f && GameObject.Find("Multi").guiTexture.enabled == buo){
				 if(Input.touchCount > 0){
					    // Get the position of the first touch
					    for(var i=0; i < Input.touchCount; ++i) 
					    {
							// Every touch is checked, so any finger that begins on the texture
							// loads the scene.
							var touch = Input.GetTouch(i);
					    	// If the phase of the touch is a touchbegin, then...
							if (touch.phase == TouchPhase.Began && gui.HitTest(touch.position))
					        	Application.LoadLevel("Tennis Demo");
					    }
					}
				}
		}
	
	public IEnumerator select () {
		bool buo = true;
		if ( fadingin == buo) {
			// This sets the blue channel of this object's texture, not its alpha, to 0 while the
			// buttons fade. The fadingout branch sets it back to 0.5.
			var alpha = 0;
			var colb =  guiTexture.color;
			colb.b = alpha;
			guiTexture.color = colb;
			// Subtracting Time.deltaTime/2 each frame lowers alpha by 0.5 per second. From 0.5,
			// the buttons reach 0 in about one second at any frame rate.
			var alpha1 =  GameObject.Find("Single").guiTexture.color.a - Time.deltaTime/2;
			var col1 = GameObject.Find("Single").guiTexture.color;
			col1.a = alpha1;	
			GameObject.Find("Single").guiTexture.color = col1;
			var alpha2 =  GameObject.Find("Multi").guiTexture.color.a - Time.deltaTime/2;
			var col2 = GameObject.Find("Multi").guiTexture.color;
			col2.a = alpha2;	
			GameObject.Find("Multi").guiTexture.color = col2;
			var alpha3 =  GameObject.Find("Home").guiTexture.color.a - Time.deltaTime/2;
			var col3 = GameObject.Find("Home").guiTexture.color;
			col3.a = alpha3;	
			GameObject.Find("Home").guiTexture.color = col3;
			var alpha4 =  GameObject.Find("Help").guiTexture.color.a - Time.deltaTime/2;
			var col4 = GameObject.Find("Help").guiTexture.color;
			col4.a = alpha4;	
			GameObject.Find("Help").guiTexture.color = col4;
			var alpha5 =  GameObject.Find("Options").guiTexture.color.a - Time.deltaTime/2;
			var col5 = GameObject.Find("Options").guiTexture.color;
			col5.a = alpha5;	
			GameObject.Find("Options").guiTexture.color = col5;
			// Only Single's alpha decides when this fade ends.
			if(GameObject.Find("Single").guiTexture.color.a <= 0f){
				GameObject.Find("Single").guiTexture.enabled = false;
				GameObject.Find("Multi").guiTexture.enabled = false;
				GameObject.Find("Home").guiTexture.enabled = false;
				GameObject.Find("Help").guiTexture.enabled = false;
				GameObject.Find("Options").guiTexture.enabled = false;
				GameObject.Find("Loading").guiTexture.enabled = true;
				// The Loading texture stays up for five seconds before the scene changes.
				yield return new WaitForSeconds(5);
				fadingin = false;
				// The flag is cleared before loading because static fields survive the scene load.
				Application.LoadLevel("Tennis Connection");
			}
		}
		if ( fadingout == buo) {
			var alpha = 0.5f;
			var colb =  guiTexture.color;
			colb.b = alpha;
			guiTexture.color = colb;
			// The textures are re-enabled on every frame of this fade, so they show as alpha
			// climbs.
			GameObject.Find("Single").guiTexture.enabled = true;
			GameObject.Find("Multi").guiTexture.enabled = true;
			GameObject.Find("Home").guiTexture.enabled = true;
			GameObject.Find("Help").guiTexture.enabled = true;
			GameObject.Find("Options").guiTexture.enabled = true;
			// Alpha rises by 0.5 per second. From 0 it reaches 0.5 in about one second.
			var alpha1 =  GameObject.Find("Single").guiTexture.color.a + Time.deltaTime/2;
			var col1 = GameObject.Find("Single").guiTexture.color;
			col1.a = alpha1;	
			GameObject.Find("Single").guiTexture.color = col1;
			var alpha2 =  GameObject.Find("Multi").guiTexture.color.a  + Time.deltaTime/2;
			var col2 = GameObject.Find("Multi").guiTexture.color;
			col2.a = alpha2;	
			GameObject.Find("Multi").guiTexture.color = col2;
			var alpha3 =  GameObject.Find("Home").guiTexture.color.a  + Time.deltaTime/2;
			var col3 = GameObject.Find("Home").guiTexture.color;
			col3.a = alpha3;	
			GameObject.Find("Home").guiTexture.color = col3;
			var alpha4 =  GameObject.Find("Help").guiTexture.color.a  + Time.deltaTime/2;
			var col4 = GameObject.Find("Help").guiTexture.color;
			col4.a = alpha4;	
			GameObject.Find("Help").guiTexture.color = col4;
			var alpha5 =  GameObject.Find("Options").guiTexture.color.a  + Time.deltaTime/2;
			var col5 = GameObject.Find("Options").guiTexture.color;
			col5.a = alpha5;	
			GameObject.Find("Options").guiTexture.color = col5;
			// The fade stops at 0.5, the alpha Update requires of Multi before it accepts a touch.
			if(GameObject.Find("Single").guiTexture.color.a >= 0.5f) fadingout = false;	
		}
	}
}
