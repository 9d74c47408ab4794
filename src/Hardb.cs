using UnityEngine;
using System.Collections;

/// <summary>
/// Court-surface button for hardb, on the GUITexture named "Hardb"; same flow as Grass with a
/// different surface flag.
/// </summary>
[System.Serializable]
public class Hardb : MonoBehaviour
{
	public static bool hardb;
	public static bool fadingin;
	GUITexture gui;

	public void Start () {
	gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
    public void Update()
    {
    	bool True = true;

    	// A new coroutine each frame; the fade part runs at once, only the two-player branch
    	// waits.
    	StartCoroutine(select());

    	// SE COLOR A > 0.5
    	// E HARDB VISIBLE == TRUE
    	// E C'Ì® TOUCH
    	if(GameObject.Find("Hardb").guiTexture.color.a >= 0.5f && GameObject.Find("Hardb").guiTexture.enabled == True && Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i) 
            {
            	// Ciclo di register per i touch
                Touch touch = Input.GetTouch(i);
                
                // GET TOUCH phase == Ended
                if(touch.phase == TouchPhase.Ended)
                {
                	// Se posizione touch HIT = TRUE
                    if(guiTexture.HitTest (touch.position))
					{
						// Condizioni di gioco impostate per entrambi i pointer di cui ˆ composto
						Clay.clay = false;
						Grass.grass = false;
						// Only hardb is left true; the last tap wins.
						Hardb.hardb = true;
						Hardg.hardg = false;

						// FADINGIN A TRUE
						fadingin = true;

						// Se modalit‡ a due giocatori
						if(Menu2.multi == True)
						{
							// Ferma suono statico
							GameObject.Find("Single").audio.Stop();
							// Avvia segnale connessione
							GameObject.Find("Clay").audio.Play();
						}
                    }
                }
            }

        }
    }

    // SELEZIONA LE COSTANTI
	public IEnumerator select()
    {
    	bool sf = true;

    	// SE FADINGIN == TRUE
    	if(fadingin == sf)
    	{
    		int b = 0;
			Color c = guiTexture.color;
			c.b = b;
			guiTexture.color = c;
    		
    		// AGGIORNA L'ALPHA CON IL DT AD OGNI RIPETIZIONE
    		// Il ParentControls
    		float f = GameObject.Find("Choose").guiTexture.color.a - Time.deltaTime / 2;
    		Color g = GameObject.Find("Choose").guiTexture.color;
    		g.a = f;
    		GameObject.Find("Choose").guiTexture.color = g;

    		// L'Arrow
    		float h = GameObject.Find("Arrow").guiTexture.color.a - Time.deltaTime / 2;
    		Color i = GameObject.Find("Arrow").guiTexture.color;
    		i.a = h;
    		GameObject.Find("Arrow").guiTexture.color = i;

    		// La slection del prato
    	   	float j = GameObject.Find("Grass").guiTexture.color.a - Time.deltaTime / 2;
    		Color k = GameObject.Find("Grass").guiTexture.color;
    		k.a = j;
    		GameObject.Find("Grass").guiTexture.color = k;	

    		// La slection del clay
    	   	float l = GameObject.Find("Clay").guiTexture.color.a - Time.deltaTime / 2;
    		Color m = GameObject.Find("Clay").guiTexture.color;
    		m.a = l;
    		GameObject.Find("Clay").guiTexture.color = m;

    		// La slection dello hardb asphalt
    	   	float n = GameObject.Find("Hardb").guiTexture.color.a - Time.deltaTime / 2;
    		Color o = GameObject.Find("Hardb").guiTexture.color;
    		o.a = n;
    		GameObject.Find("Hardb").guiTexture.color = o;

    		// La slection dello hardg wood
    	   	float p = GameObject.Find("Hardg").guiTexture.color.a - Time.deltaTime / 2;
    		Color q = GameObject.Find("Hardg").guiTexture.color;
    		q.a = p;
    		GameObject.Find("Hardg").guiTexture.color = q;


    		// Se COLOR A della gui di selezione Ë“ < di 0
    		if(GameObject.Find("Choose").guiTexture.color.a <= 0)
    		{

    		GameObject.Find("Clay").guiTexture.enabled = false;
    		GameObject.Find("Hardb").guiTexture.enabled = false;
    		GameObject.Find("Hardg").guiTexture.enabled = false;
    		GameObject.Find("Grass").guiTexture.enabled = false;
    		GameObject.Find("Arrow").guiTexture.enabled = false;
    		GameObject.Find("Choose").guiTexture.enabled = false;
    		GameObject.Find("Main Camera").audio.enabled = false;

    		// SE MODALIT‡ A DUE GIOCATORI
			if(Menu2.multi == sf)
			{
    			// ACCENDO LOADING SCREEN
    			GameObject.Find("Loading").guiTexture.enabled = true;
    			// ATTENDO 5 SECONDI
    			yield return new WaitForSeconds(5);
    			// RESETTO A FALSE IL FADEIN
    			fadingin = false;
				// CARICO LA SCENA DI MULTIPLAYER PER MOBILE
				Application.LoadLevel("Tennis Connection");
			}

			else

			{
				// Single-player: hand off to Go and stop fading after this frame.
				Go.fadingout = true;
    			// RESETTO A FALSE IL FADEIN
    			fadingin = false;
			}

    		}
    	}
    }

	public void Main ()
	{
	}
}
