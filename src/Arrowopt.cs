/*
 * Fades the options screen in and out as one group of eight GUI textures: Optionsmenu, Arrowopt,
 * B1, B3, Offt, Ont, Offv and Onv. Update runs select every frame. It then turns a touch that ends
 * on this arrow into fadingin, but only once the arrow is enabled and at full alpha. While
 * fadingin holds, select lowers every texture's alpha until Optionsmenu reaches zero, then hides
 * the group and sets Options.fadingout. While fadingout holds, select enables the group again and
 * raises alpha until Optionsmenu is back at 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class Arrowopt : MonoBehaviour
{
    private GUITexture gui;
    [NonSerialized]
    public static bool fadingin;
    [NonSerialized]
    public static bool fadingout;

    public virtual void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
    }

    public virtual void Update()
    {
        var flag = true;
        // select runs before the tap check, so a tap that starts a fade is first acted on in the
        // next frame.
        select();
        // The alpha >= 0.5 test ignores taps while the group is partly faded, so a tap during a
        // fade cannot restart it.
        if (GameObject.Find("Arrowopt").guiTexture.color.a >= 0.5f && GameObject.Find("Arrowopt").guiTexture.enabled == flag && Input.touchCount > 0)
        {
            var i = 0;
            // Every touch is checked, so any finger that lifts over this texture counts. Only
            // TouchPhase.Ended triggers, never the first press.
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
            // Blue 0 tints the arrow while it fades out, and the fade-in branch puts blue back to
            // 0.5.
            var blue = 0;
            var color = guiTexture.color;
            color.b = blue;
            guiTexture.color = color;
            // Alpha drops by deltaTime/2 each frame, which is half a unit per second. At 60 fps
            // the step is about 0.0083, so a texture goes from 0.5 to 0 in about one second.
            var optionsAlpha = GameObject.Find("Optionsmenu").guiTexture.color.a - Time.deltaTime / 2f;
            var optionsColor = GameObject.Find("Optionsmenu").guiTexture.color;
            optionsColor.a = optionsAlpha;
            GameObject.Find("Optionsmenu").guiTexture.color = optionsColor;
            var arrowAlpha = GameObject.Find("Arrowopt").guiTexture.color.a - Time.deltaTime / 2f;
            var arrowColor = GameObject.Find("Arrowopt").guiTexture.color;
            arrowColor.a = arrowAlpha;
            GameObject.Find("Arrowopt").guiTexture.color = arrowColor;
            var b1Alpha = GameObject.Find("B1").guiTexture.color.a - Time.deltaTime / 2f;
            var b1Color = GameObject.Find("B1").guiTexture.color;
            b1Color.a = b1Alpha;
            GameObject.Find("B1").guiTexture.color = b1Color;
            var b3Alpha = GameObject.Find("B3").guiTexture.color.a - Time.deltaTime / 2f;
            var b3Color = GameObject.Find("B3").guiTexture.color;
            b3Color.a = b3Alpha;
            GameObject.Find("B3").guiTexture.color = b3Color;
            var offtAlpha = GameObject.Find("Offt").guiTexture.color.a - Time.deltaTime / 2f;
            var offtColor = GameObject.Find("Offt").guiTexture.color;
            offtColor.a = offtAlpha;
            GameObject.Find("Offt").guiTexture.color = offtColor;
            var ontAlpha = GameObject.Find("Ont").guiTexture.color.a - Time.deltaTime / 2f;
            var ontColor = GameObject.Find("Ont").guiTexture.color;
            ontColor.a = ontAlpha;
            GameObject.Find("Ont").guiTexture.color = ontColor;
            var offvAlpha = GameObject.Find("Offv").guiTexture.color.a - Time.deltaTime / 2f;
            var offvColor = GameObject.Find("Offv").guiTexture.color;
            offvColor.a = offvAlpha;
            GameObject.Find("Offv").guiTexture.color = offvColor;
            var onvAlpha = GameObject.Find("Onv").guiTexture.color.a - Time.deltaTime / 2f;
            var onvColor = GameObject.Find("Onv").guiTexture.color;
            onvColor.a = onvAlpha;
            GameObject.Find("Onv").guiTexture.color = onvColor;
            // Only Optionsmenu's alpha ends the fade. The others drop by the same amounts, and
            // alpha can land below 0 by up to one step.
            if (GameObject.Find("Optionsmenu").guiTexture.color.a <= 0f)
            {
                GameObject.Find("Optionsmenu").guiTexture.enabled = false;
                GameObject.Find("Arrowopt").guiTexture.enabled = false;
                GameObject.Find("B1").guiTexture.enabled = false;
                GameObject.Find("B3").guiTexture.enabled = false;
                GameObject.Find("Offt").guiTexture.enabled = false;
                GameObject.Find("Ont").guiTexture.enabled = false;
                GameObject.Find("Offv").guiTexture.enabled = false;
                GameObject.Find("Onv").guiTexture.enabled = false;
                // Options.fadingout is raised in the same pass that clears fadingin, so the
                // hand-over leaves no frame with neither flag set.
                Options.fadingout = true;
                fadingin = false;
            }
        }
        if (fadingout == flag)
        {
            var blue = 0.5f;
            var color = guiTexture.color;
            color.b = blue;
            guiTexture.color = color;
            // The textures are enabled before their alpha rises so they are drawn during the fade.
            // This also lets the enabled test in Update pass again.
            GameObject.Find("Optionsmenu").guiTexture.enabled = true;
            GameObject.Find("Arrowopt").guiTexture.enabled = true;
            GameObject.Find("B1").guiTexture.enabled = true;
            GameObject.Find("B3").guiTexture.enabled = true;
            GameObject.Find("Offt").guiTexture.enabled = true;
            GameObject.Find("Ont").guiTexture.enabled = true;
            GameObject.Find("Offv").guiTexture.enabled = true;
            GameObject.Find("Onv").guiTexture.enabled = true;
            var optionsAlpha = GameObject.Find("Optionsmenu").guiTexture.color.a + Time.deltaTime / 2f;
            var optionsColor = GameObject.Find("Optionsmenu").guiTexture.color;
            optionsColor.a = optionsAlpha;
            GameObject.Find("Optionsmenu").guiTexture.color = optionsColor;
            var arrowAlpha = GameObject.Find("Arrowopt").guiTexture.color.a + Time.deltaTime / 2f;
            var arrowColor = GameObject.Find("Arrowopt").guiTexture.color;
            arrowColor.a = arrowAlpha;
            GameObject.Find("Arrowopt").guiTexture.color = arrowColor;
            var b1Alpha = GameObject.Find("B1").guiTexture.color.a + Time.deltaTime / 2f;
            var b1Color = GameObject.Find("B1").guiTexture.color;
            b1Color.a = b1Alpha;
            GameObject.Find("B1").guiTexture.color = b1Color;
            var b3Alpha = GameObject.Find("B3").guiTexture.color.a + Time.deltaTime / 2f;
            var b3Color = GameObject.Find("B3").guiTexture.color;
            b3Color.a = b3Alpha;
            GameObject.Find("B3").guiTexture.color = b3Color;
            var offtAlpha = GameObject.Find("Offt").guiTexture.color.a + Time.deltaTime / 2f;
            var offtColor = GameObject.Find("Offt").guiTexture.color;
            offtColor.a = offtAlpha;
            GameObject.Find("Offt").guiTexture.color = offtColor;
            var ontAlpha = GameObject.Find("Ont").guiTexture.color.a + Time.deltaTime / 2f;
            var ontColor = GameObject.Find("Ont").guiTexture.color;
            ontColor.a = ontAlpha;
            GameObject.Find("Ont").guiTexture.color = ontColor;
            var offvAlpha = GameObject.Find("Offv").guiTexture.color.a + Time.deltaTime / 2f;
            var offvColor = GameObject.Find("Offv").guiTexture.color;
            offvColor.a = offvAlpha;
            GameObject.Find("Offv").guiTexture.color = offvColor;
            var onvAlpha = GameObject.Find("Onv").guiTexture.color.a + Time.deltaTime / 2f;
            var onvColor = GameObject.Find("Onv").guiTexture.color;
            onvColor.a = onvAlpha;
            GameObject.Find("Onv").guiTexture.color = onvColor;
            // The fade stops once Optionsmenu reaches 0.5, possibly one step past it. The other
            // textures have risen by the same amounts.
            if (GameObject.Find("Optionsmenu").guiTexture.color.a >= 0.5f)
                fadingout = false;
        }
    }

    public virtual void Main() { }
}
