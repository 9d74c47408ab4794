/*
 * Makes B1 one half of a two-way toggle with B3. A touch ending on B1 while it is enabled sets ii
 * and clears B3.ij. Each frame the blue channel shows the state: 0 when ii is set and 0.5
 * otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class B1 : MonoBehaviour
{
    private GUITexture gui;
    [NonSerialized]
    public static bool ii = true;

    public virtual void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
    }

    public virtual void Update()
    {
        var flag = true;
        if (ii == flag)
        {
            var blue = 0;
            var color = guiTexture.color;
            color.b = blue;
            guiTexture.color = color;
        }
        if (!ii)
        {
            var blue = 0.5f;
            var color = guiTexture.color;
            color.b = blue;
            guiTexture.color = color;
        }
        if (GameObject.Find("B1").guiTexture.enabled == flag && Input.touchCount > 0)
        {
            var i = 0;
            while (i < Input.touchCount)
            {
                var touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
                {
                    ii = true;
                    B3.ij = false;
                }
                i++;
            }
        }
    }

    public virtual void Main() { }
}
