/*
 * Fades out the New Game, Continue, Game1 and Arrowtour GUI textures when this arrow is tapped.
 * Update runs select each frame, and it sets fadingin when a touch ends over the arrow while the
 * arrow is enabled and at alpha 0.5 or more. select then lowers all four alphas by half a unit per
 * second. Once New Game reaches zero, it disables all four, sets Menu1.fadingout and clears
 * fadingin.
 */
using System;
using UnityEngine;

[Serializable]
public class Arrowtour : MonoBehaviour
{
    private GUITexture gui;
    [NonSerialized]
    public static bool fadingin;

    public virtual void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
    }

    public virtual void Update()
    {
        var flag = true;
        select();
        // Requiring alpha >= 0.5 means a tap counts only when the arrow is fully shown, not while
        // it is fading.
        if (GameObject.Find("Arrowtour").guiTexture.color.a >= 0.5f && GameObject.Find("Arrowtour").guiTexture.enabled == flag && Input.touchCount > 0)
        {
            var i = 0;
            while (i < Input.touchCount)
            {
                var touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
                    fadingin = true;
                i++;
            }
        }
    }

    public virtual void select()
    {
        var flag = true;
        if (fadingin == flag)
        {
            var blue = 0;
            var color = guiTexture.color;
            color.b = blue;
            guiTexture.color = color;
            // A step of deltaTime/2 per frame takes a texture from 0.5 to 0 in about one second,
            // for example 60 frames of 0.0083 each.
            var newGameAlpha = GameObject.Find("New Game").guiTexture.color.a - Time.deltaTime / 2f;
            var newGameColor = GameObject.Find("New Game").guiTexture.color;
            newGameColor.a = newGameAlpha;
            GameObject.Find("New Game").guiTexture.color = newGameColor;
            var continueAlpha = GameObject.Find("Continue").guiTexture.color.a - Time.deltaTime / 2f;
            var continueColor = GameObject.Find("Continue").guiTexture.color;
            continueColor.a = continueAlpha;
            GameObject.Find("Continue").guiTexture.color = continueColor;
            var game1Alpha = GameObject.Find("Game1").guiTexture.color.a - Time.deltaTime / 2f;
            var game1Color = GameObject.Find("Game1").guiTexture.color;
            game1Color.a = game1Alpha;
            GameObject.Find("Game1").guiTexture.color = game1Color;
            var arrowAlpha = GameObject.Find("Arrowtour").guiTexture.color.a - Time.deltaTime / 2f;
            var arrowColor = GameObject.Find("Arrowtour").guiTexture.color;
            arrowColor.a = arrowAlpha;
            GameObject.Find("Arrowtour").guiTexture.color = arrowColor;
            // New Game's alpha alone ends the fade. Menu1.fadingout is set in the same pass that
            // clears fadingin, so the next fade starts without a gap.
            if (GameObject.Find("New Game").guiTexture.color.a <= 0f)
            {
                GameObject.Find("New Game").guiTexture.enabled = false;
                GameObject.Find("Continue").guiTexture.enabled = false;
                GameObject.Find("Game1").guiTexture.enabled = false;
                GameObject.Find("Arrowtour").guiTexture.enabled = false;
                Menu1.fadingout = true;
                fadingin = false;
            }
        }
    }

    public virtual void Main() { }
}
