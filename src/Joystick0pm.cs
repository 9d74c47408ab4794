/*
 * Tracks whether a touch rests on player 0's GUI texture and exposes that in the static pressed
 * flag, which other scripts read and clear.
 */
using System;
using UnityEngine;

[Serializable]
public class Joystick0pm : MonoBehaviour {
    private GUITexture gui;
    [NonSerialized]
    public static bool pressed;

    public virtual void Start() {
        this.gui = (GUITexture) this.GetComponent(typeof(GUITexture));
    }

    public virtual void Update() {
        if(Input.touchCount > 0) {
            for(int i = 0; i < Input.touchCount; i++) {
                Touch t = Input.GetTouch(i);
                if(t.phase != TouchPhase.Ended && this.guiTexture.HitTest(t.position)) {
                    pressed = true;
                }
                // Any touch ending anywhere on screen clears pressed and Charge0m.stopanimation,
                // even while another finger still rests on the texture.
                if(t.phase == TouchPhase.Ended) {
                    pressed = false;
                    Charge0m.stopanimation = false;
                }
            }
        }
    }
}
