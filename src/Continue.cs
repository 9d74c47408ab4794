/*
 * Handles the Continue menu button. A touch that ends on its texture while the button is enabled
 * and at least half opaque stops the camera's music, plays the Single object's sound and sets
 * fadingin. Each frame, select runs the two fades. The fade-in lowers the alpha of New Game,
 * Continue, Game1 and Arrowtour until New Game reaches 0, hides all four and sets Go.fadingout.
 * The fade-out re-enables New Game and Continue and raises their alpha back to 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class Continue : MonoBehaviour
{
	private GUITexture gui;
	[NonSerialized]
	public static bool fadingin;
	[NonSerialized]
	public static bool fadingout;

	public virtual void Start()
	{
		gui = GetComponent(typeof(GUITexture)) as GUITexture;
	}

	public virtual void Update()
	{
		select();
		// The alpha check ignores touches while the button is fading or faded.
		if (GameObject.Find("Continue").guiTexture.color.a >= 0.5f && (GameObject.Find("Continue").guiTexture as GUITexture).enabled == true && Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				// A touch counts only on release and only inside this object's own texture.
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
				{
					GameObject.Find("Main Camera").audio.Stop();
					GameObject.Find("Single").audio.Play();
					fadingin = true;
				}
			}
		}
	}

	public virtual void select()
	{
		if (fadingin == true)
		{
			int alpha = 0;
			Color ownColor = guiTexture.color;
			// The blue channel is set to 0 during this fade and back to 0.5 in the fade-out.
			ownColor.b = alpha;
			guiTexture.color = ownColor;
			// Alpha drops by half a second's worth each frame. Starting from 0.5 it reaches 0
			// after about one second, about 0.0083 per frame at 60 fps.
			float newGameAlpha = GameObject.Find("New Game").guiTexture.color.a - Time.deltaTime / 2f;
			Color newGameColor = GameObject.Find("New Game").guiTexture.color;
			newGameColor.a = newGameAlpha;
			GameObject.Find("New Game").guiTexture.color = newGameColor;
			float continueAlpha = GameObject.Find("Continue").guiTexture.color.a - Time.deltaTime / 2f;
			Color continueColor = GameObject.Find("Continue").guiTexture.color;
			continueColor.a = continueAlpha;
			GameObject.Find("Continue").guiTexture.color = continueColor;
			float game1Alpha = GameObject.Find("Game1").guiTexture.color.a - Time.deltaTime / 2f;
			Color game1Color = GameObject.Find("Game1").guiTexture.color;
			game1Color.a = game1Alpha;
			GameObject.Find("Game1").guiTexture.color = game1Color;
			float arrowAlpha = GameObject.Find("Arrowtour").guiTexture.color.a - Time.deltaTime / 2f;
			Color arrowColor = GameObject.Find("Arrowtour").guiTexture.color;
			arrowColor.a = arrowAlpha;
			GameObject.Find("Arrowtour").guiTexture.color = arrowColor;
			// New Game's alpha alone decides when all four textures are hidden.
			if (GameObject.Find("New Game").guiTexture.color.a <= 0)
			{
				(GameObject.Find("New Game").guiTexture as GUITexture).enabled = false;
				(GameObject.Find("Continue").guiTexture as GUITexture).enabled = false;
				(GameObject.Find("Game1").guiTexture as GUITexture).enabled = false;
				(GameObject.Find("Arrowtour").guiTexture as GUITexture).enabled = false;
				// Hands on to Go's fade. Clearing fadingin stops this branch on later frames.
				Go.fadingout = true;
				fadingin = false;
			}
		}
		if (fadingout == true)
		{
			float alpha = 0.5f;
			Color ownColor = guiTexture.color;
			ownColor.b = alpha;
			guiTexture.color = ownColor;
			(GameObject.Find("New Game").guiTexture as GUITexture).enabled = true;
			(GameObject.Find("Continue").guiTexture as GUITexture).enabled = true;
			float newGameAlpha = GameObject.Find("New Game").guiTexture.color.a + Time.deltaTime / 2f;
			Color newGameColor = GameObject.Find("New Game").guiTexture.color;
			newGameColor.a = newGameAlpha;
			GameObject.Find("New Game").guiTexture.color = newGameColor;
			float continueAlpha = GameObject.Find("Continue").guiTexture.color.a + Time.deltaTime / 2f;
			Color continueColor = GameObject.Find("Continue").guiTexture.color;
			continueColor.a = continueAlpha;
			GameObject.Find("Continue").guiTexture.color = continueColor;
			// The last frame can push alpha slightly past 0.5 before the fade stops.
			if (GameObject.Find("New Game").guiTexture.color.a >= 0.5f)
				fadingout = false;
		}
	}
}
