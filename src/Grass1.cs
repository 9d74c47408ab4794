using UnityEngine;

/// <summary>
/// Grass button for the server-start menu: same tap test as Grass, but picking a surface sets
/// Connect.serverstart instead of fading the menu.
/// </summary>
[System.Serializable]
public class Grass1 : MonoBehaviour
{
	public static bool fadingin;
	GUITexture gui;

	public void Start () {
	gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
    public void Update()
    {
    	bool True = true;

    	// Called directly, since select here never waits.
    	select();

    	// SE COLOR A > 0.5
    	// E GRASS VISIBLE == TRUE
    	// E C'Ì® TOUCH
    	if(GameObject.Find("Grass").guiTexture.color.a >= 0.5f && GameObject.Find("Grass").guiTexture.enabled == True && Input.touchCount > 0)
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
						// Same surface flags as the Grass screen, so the server and the single or
						// two-player paths read one choice.
						Grass.grass = true;
						Hardb.hardb = false;
						Hardg.hardg = false;

						// FADINGIN A TRUE
						fadingin = true;

                    }
                }
            }

        }
    }

    // SELEZIONA LE COSTANTI
	public void select()
    {
    	bool sf = true;

    	// SE FADINGIN == TRUE
    	if(fadingin == sf)
    	{
    		int b = 0;
			Color c = guiTexture.color;
			c.b = b;
			guiTexture.color = c;

			// Avvia classe di connessione camera
			Connect.serverstart = true;

    		// RESETTO A FALSE IL FADEIN
    		fadingin = false;
    	}
    }

	public void Main ()
	{
	}
}
