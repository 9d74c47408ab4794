using UnityEngine;

/// <summary>
/// Help button on the main menu: a tap fades the five menu controls out and loads the help scene;
/// fadingout, set elsewhere, fades them back to half alpha.
/// </summary>
[System.Serializable]
public class Helpopt : MonoBehaviour
{
	GUITexture gui;
	public static bool fadingin;
	public static bool fadingout;

	public void Start () {
	gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
    public void Update()
    {
    	bool True = true;

    	// GUARDO CONDIZIONE SINGLE MULTI : HOME : HELP : OPTIONS
    	select();

    	// SE COLOR A > 0.5 E HELP VISIBLE == TRUE E C'Ì® TOUCH
    	if(GameObject.Find("Help").guiTexture.color.a >= 0.5f && GameObject.Find("Help").guiTexture.enabled == True && Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; ++i) 
            {
                Touch touch = Input.GetTouch(i);

                // ED IL TOUCH E SULL'>HELP
                if(touch.phase == TouchPhase.Ended && guiTexture.HitTest (touch.position))
                {
                    fadingin = true;
                }
            }
        }
	}
	public void select()
    {
    	bool True = true;

    	// SE FADINGIN == TRUE
    	if(fadingin == True)
    	{

			// AGGIORNA IL VALORE DI COLORE
    		int b = 0;
			Color c = guiTexture.color;
			c.b = b;
			guiTexture.color = c;

			// AGGIORNA L'ALPHA CON IL DT AD OGNI RIPETIZIONE
    		// Il single
    		float f = GameObject.Find("Single").guiTexture.color.a - Time.deltaTime / 2;
    		Color g = GameObject.Find("Single").guiTexture.color;
    		g.a = f;
    		GameObject.Find("Single").guiTexture.color = g;

    		// Il multi
    		float h = GameObject.Find("Multi").guiTexture.color.a - Time.deltaTime / 2;
    		Color i = GameObject.Find("Multi").guiTexture.color;
    		i.a = h;
    		GameObject.Find("Multi").guiTexture.color = i;

    		// Il Home
    		float j = GameObject.Find("Home").guiTexture.color.a - Time.deltaTime / 2;
    		Color k = GameObject.Find("Home").guiTexture.color;
    		k.a = j;
    		GameObject.Find("Home").guiTexture.color = k;

    		// Il Help
    		float l = GameObject.Find("Help").guiTexture.color.a - Time.deltaTime / 2;
    		Color m = GameObject.Find("Help").guiTexture.color;
    		m.a = l;
    		GameObject.Find("Help").guiTexture.color = m;

    		// L'Options
    		float n = GameObject.Find("Options").guiTexture.color.a - Time.deltaTime / 2;
    		Color o = GameObject.Find("Options").guiTexture.color;
    		o.a = n;
    		GameObject.Find("Options").guiTexture.color = o;

    		// Se DELTA A Ë“ < di 0
    		if(GameObject.Find("Single").guiTexture.color.a <= 0)
    		{
    		GameObject.Find("Single").guiTexture.enabled = false;
    		GameObject.Find("Multi").guiTexture.enabled = false;
    		GameObject.Find("Home").guiTexture.enabled = false;
    		GameObject.Find("Help").guiTexture.enabled = false;
    		GameObject.Find("Options").guiTexture.enabled = false;

    		// Loading screen shown before the scene load so it stays visible during the switch.
    		GameObject.Find("Loading").guiTexture.enabled = true;

    		Application.LoadLevel("Tennis Help");
    		fadingin = false;

			}

		}
		    
		// SE FADINGOUT == TRUE
    	if(fadingout == True)
    	{
			// AGGIORNA IL VALORE DI COLORE
    		float b = 0.5f;
			Color c = guiTexture.color;
			c.b = b;
			guiTexture.color = c;

			// ATTIVA I CONTROL
			GameObject.Find("Single").guiTexture.enabled = true;
    		GameObject.Find("Multi").guiTexture.enabled = true;
    		GameObject.Find("Home").guiTexture.enabled = true;
    		GameObject.Find("Help").guiTexture.enabled = true;
    		GameObject.Find("Options").guiTexture.enabled = true;

    		// AGGIORNA L'ALPHA CON IL DT AD OGNI RIPETIZIONE
    		// Il single
    		float f = GameObject.Find("Single").guiTexture.color.a + Time.deltaTime / 2;
    		Color g = GameObject.Find("Single").guiTexture.color;
    		g.a = f;
    		GameObject.Find("Single").guiTexture.color = g;

    		// Il multi
    		float h = GameObject.Find("Multi").guiTexture.color.a + Time.deltaTime / 2;
    		Color i = GameObject.Find("Multi").guiTexture.color;
    		i.a = h;
    		GameObject.Find("Multi").guiTexture.color = i;

    		// Il Home
    		float j = GameObject.Find("Home").guiTexture.color.a + Time.deltaTime / 2;
    		Color k = GameObject.Find("Home").guiTexture.color;
    		k.a = j;
    		GameObject.Find("Home").guiTexture.color = k;

    		// Il Help
    		float l = GameObject.Find("Help").guiTexture.color.a + Time.deltaTime / 2;
    		Color m = GameObject.Find("Help").guiTexture.color;
    		m.a = l;
    		GameObject.Find("Help").guiTexture.color = m;

    		// L'Options
    		float n = GameObject.Find("Options").guiTexture.color.a + Time.deltaTime / 2;
    		Color o = GameObject.Find("Options").guiTexture.color;
    		o.a = n;
    		GameObject.Find("Options").guiTexture.color = o;

    		// Se DELTA A Ë“ > come parametro
    		if(GameObject.Find("Single").guiTexture.color.a >= 0.5f)
    		{
    		// CONDIZIONO IL FADEINOUT A FALSE
			fadingout = false;
			}

		}

	}

	public void Main ()
	{
	}
}
