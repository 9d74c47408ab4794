/*
 * Makes B3 the partner toggle of B1. A touch ending on B3 sets ij and clears B1.ii, and each frame
 * blue is 0 when ij is set and 0.5 otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class B3 : MonoBehaviour
{
    private GUITexture gui;
    [NonSerialized]
    public static bool ij;

    public virtual void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
    }

    public virtual void Update()
    {
        var flag = true;
        if (ij == flag)
        {
            var blue = 0;
            var color = guiTexture.color;
            color.b = blue;
            guiTexture.color = color;
        }
        if (!ij)
        {
            var blue = 0.5f;
            var color = guiTexture.color;
            color.b = blue;
            guiTexture.color = color;
        }
        // Taps are ignored while this texture is disabled, as it is after Arrowopt finishes its
        // fade-out.
        if (GameObject.Find("B3").guiTexture.enabled == flag && Input.touchCount > 0)
        {
            var i = 0;
            while (i < Input.touchCount)
            {
                var touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
                {
                    ij = true;
                    B1.ii = false;
                }
                i++;
            }
        }
    }

    public virtual void Main() { }
}
