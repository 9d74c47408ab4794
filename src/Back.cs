/*
 * Returns to the Tennis Menu scene when a touch ends on this texture. It first resets the match
 * state held in static fields of Score, Dentro0, Dentro1 and Exhibition.
 */
using System;
using UnityEngine;

[Serializable]
public class Back : MonoBehaviour
{
    private GUITexture gui;

    public virtual void Start()
    {
        gui = (GUITexture)GetComponent(typeof(GUITexture));
    }

    public virtual void Update()
    {
        if (Input.touchCount > 0)
        {
            var i = 0;
            while (i < Input.touchCount)
            {
                var touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
                {
                    // Static fields survive Application.LoadLevel. Without this reset, the next
                    // match would start with the old points, game and set counts and the old
                    // tiebreak flag.
                    Dentro0.counter0 = 0;
                    Dentro1.counter1 = 0;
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
                    // Only the first-set flag is left true.
                    Score.set01 = true;
                    Score.set02 = false;
                    Score.set03 = false;
                    Score.tiebreak = false;
                    Exhibition.exhibition = false;
                    Application.LoadLevel("Tennis Menu");
                }
                i++;
            }
        }
    }

    public virtual void Main() { }
}
