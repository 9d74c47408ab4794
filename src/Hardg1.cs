using UnityEngine;

/// <summary>
/// Hardg button for the server-start menu; raises Connect.serverstart once per tap.
/// </summary>
[System.Serializable]
public class Hardg1 : MonoBehaviour
{
	public static bool fadingin;
	GUITexture gui;

	public void Start () {
	gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
    public void Update()
    {
    	bool True = true;

    	select();

    	// SE COLOR A > 0.5
    	// E HARDG VISIBLE == TRUE
    	// E C'Ì® TOUCH
    	if(GameObject.Find("Hardg").guiTexture.color.a >= 0.5f && GameObject.Find("Hardg").guiTexture.enabled == True && Input.touchCount > 0)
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
						Hardb.hardb = false;
						// Shared surface flags, same as the Hardg screen.
						Hardg.hardg = true;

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
