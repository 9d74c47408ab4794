/*
 * Shows a title for the current round, fades it in, then loads the single-player serve scene.
 * Awake restores the round number from PlayerPrefs, using a separate key when
 * Exhibition.exhibition is set. Start then makes all five round textures transparent and resets
 * the static match state in Score and the other scripts that the match scene reads. Update fades
 * in the texture matching turno and loads the match scene at half alpha, or loads the victory
 * scene when turno is 6.
 */
using UnityEngine;

public class Round : MonoBehaviour {
	/// <summary>
	/// Round number from 1 to 5, where 6 means all rounds are done; being static, it survives scene
	/// loads and keeps its default of 1 when no saved key exists.
	/// </summary>
	public static int turno = 1;
	
	public virtual void Start () {
		// Each round texture starts fully transparent, so the fade in Update begins from zero.
		int colorR = 0;
		Color tempColor = (Color)GameObject.Find("Round1").guiTexture.color;
		float bg;
		tempColor.a = bg = colorR;
		Color bh;
		GameObject.Find("Round1").guiTexture.color = bh = (Color)tempColor;
		int colorR2 = 0;
		Color tempColor2 = (Color)GameObject.Find("Round2").guiTexture.color;
		float bj;
		tempColor2.a = bj = colorR2;
		Color bk;
		GameObject.Find("Round2").guiTexture.color = bk = (Color)tempColor2;
		int colorR3 = 0;
		Color tempColor3 = (Color)GameObject.Find("Round3").guiTexture.color;
		float bm;
		tempColor3.a = bm = colorR3;
		Color bn;
		GameObject.Find("Round3").guiTexture.color = bn = (Color)tempColor3;
		int colorR5 = 0;
		Color tempColor5 = (Color)GameObject.Find("Round4").guiTexture.color;
		float bo;
		tempColor5.a = bo = colorR5;
		Color bp;
		GameObject.Find("Round4").guiTexture.color = bp = (Color)tempColor5;
		int colorR4 = 0;
		Color tempColor4 = (Color)GameObject.Find("Round5").guiTexture.color;
		float bq;
		tempColor4.a = bq = colorR4;
		Color br;
		GameObject.Find("Round5").guiTexture.color = br = (Color)tempColor4;
		// Static fields keep their values across scene loads, so the score, bounce counts and
		// serve flags of the previous match are cleared here before the next match.
		Score.onservice = true;
		Score.punto0 = "00";
		Score.punto1 = "00";
		Score.game11 = 0;
		Score.game21 = 0;
		Score.game31 = 0;
		Score.game10 = 0;
		Score.game20 = 0;
		Score.game30 = 0;
		Score.setn0 = 0;
		Score.setn1 = 0;
		Score.set01 = true;
		Score.set02 = false;
		Score.set03 = false;
		Score.tiebreak = false;
		Dentro0.rimbalzo = 0;
		Dentro1.rimbalzo = 0;
		DentroS.rimbalzo = 0;
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		Servizio.serve = true;
		Servizio0.serve = true;
		DentroS.entrata = false;
		
	}
	
	/// <summary>
	/// Awake runs before Start; if the matching key is absent, turno keeps whatever value it
	/// already holds.
	/// </summary>
	public virtual void Awake () {
		if (!Exhibition.exhibition) {
			if ( PlayerPrefs.HasKey("Round") ) {
				turno = PlayerPrefs.GetInt("Round");
			}
		}
		if (Exhibition.exhibition == true) {
			if ( PlayerPrefs.HasKey("Roundexh") ) {
				turno = PlayerPrefs.GetInt("Roundexh");
			}
		}
	}
		
	public virtual void Update () {
		// 6 is one past the last round, so reaching it ends the run with the victory scene.
		if(turno == 6) {
			Application.LoadLevel("Tennis Victory");
		}
		if ((turno == 1)) {
			GameObject.Find("Round1").guiTexture.enabled = true;
			// Alpha rises by a quarter unit per second, so the title goes from 0 to 0.5, and the
			// match loads, after about two seconds.
			float newAlpha = GameObject.Find("Round1").guiTexture.color.a + Time.deltaTime/4;
			Color tempColor = GameObject.Find("Round1").guiTexture.color;
			float bs;
			tempColor.a = bs = newAlpha;
			Color bt;
			GameObject.Find("Round1").guiTexture.color = bt = (Color)tempColor;
			if (GameObject.Find("Round1").guiTexture.color.a >= 0.5f){	
				Application.LoadLevel("Tennis Single Serve1p");
			}
		}
		if ((turno == 2)) {
			// The previous round's texture is hidden so that only the current round's title shows.
			GameObject.Find("Round1").guiTexture.enabled = false;
			GameObject.Find("Round2").guiTexture.enabled = true;
			float newAlpha2 = GameObject.Find("Round2").guiTexture.color.a + Time.deltaTime/4;
			Color tempColor2 = GameObject.Find("Round2").guiTexture.color;
			float bu;
			tempColor2.a = bu = newAlpha2;
			Color bv;
			GameObject.Find("Round2").guiTexture.color = bv = (Color)tempColor2;
			if (GameObject.Find("Round2").guiTexture.color.a >= 0.5f){	
				Application.LoadLevel("Tennis Single Serve1p");
			}
		}
		if ((turno == 3)) {
			GameObject.Find("Round2").guiTexture.enabled = false;
			GameObject.Find("Round3").guiTexture.enabled = true;
			float newAlpha3 = GameObject.Find("Round3").guiTexture.color.a + Time.deltaTime/4;
			Color tempColor3 = GameObject.Find("Round3").guiTexture.color;
			float bw;
			tempColor3.a = bw = newAlpha3;
			Color bx;
			GameObject.Find("Round3").guiTexture.color = bx = (Color)tempColor3;
			if (GameObject.Find("Round3").guiTexture.color.a >= 0.5f){	
				Application.LoadLevel("Tennis Single Serve1p");
			}
		}
		if ((turno == 4)) {
			GameObject.Find("Round3").guiTexture.enabled = false;
			GameObject.Find("Round4").guiTexture.enabled = true;
			float newAlpha5 = GameObject.Find("Round4").guiTexture.color.a + Time.deltaTime/4;
			Color tempColor5 = GameObject.Find("Round4").guiTexture.color;
			float by;
			tempColor5.a = by = newAlpha5;
			Color bz;
			GameObject.Find("Round4").guiTexture.color = bz = (Color)tempColor5;
			if (GameObject.Find("Round4").guiTexture.color.a >= 0.5f){	
				Application.LoadLevel("Tennis Single Serve1p");
			}
		}
		if ((turno == 5)) {
			GameObject.Find("Round4").guiTexture.enabled = false;
			GameObject.Find("Round5").guiTexture.enabled = true;
			float newAlpha4 = GameObject.Find("Round5").guiTexture.color.a + Time.deltaTime/4;
			Color tempColor4 = GameObject.Find("Round5").guiTexture.color;
			float ca;
			tempColor4.a = ca = newAlpha4;
			Color cb;
			GameObject.Find("Round5").guiTexture.color = cb = (Color)tempColor4;
			if (GameObject.Find("Round5").guiTexture.color.a >= 0.5f){	
				Application.LoadLevel("Tennis Single Serve1p");
			}
		}
	}
}
