/*
 * Pins the GUI texture each frame to a screen-scaled pixel rectangle; on 1920×1080 it starts at
 * 1286.4, 367.2 and measures 600 by about 225.
 */
using System;
using UnityEngine;

[Serializable]
public class Joystick0pos : MonoBehaviour {
    public virtual void Update() {
        this.transform.position = Vector3.zero;
        this.transform.localScale = Vector3.zero;
        this.guiTexture.pixelInset = new Rect((float)Screen.width * 0.67f, (float)Screen.height * 0.34f, (float)Screen.width * 0.3125f, (float)Screen.height * 0.2083f);
    }
}
