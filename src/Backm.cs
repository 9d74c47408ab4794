/*
 * Leaves a networked match when a touch ends over this texture. It disconnects, network-destroys
 * both player clones and the ball, destroys the local Connect object, then loads Tennis Menu.
 */
using System;
using UnityEngine;

[Serializable]
public class Backm : MonoBehaviour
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
                    // The 500 is a timeout in milliseconds for telling connected peers about the
                    // disconnect.
                    Network.Disconnect(500);
                    Network.Destroy(GameObject.Find("Player1m(Clone)"));
                    Network.Destroy(GameObject.Find("Player0m(Clone)"));
                    Network.Destroy(GameObject.Find("Ball(Clone)"));
                    UnityEngine.Object.Destroy(GameObject.Find("Connect"));
                    Application.LoadLevel("Tennis Menu");
                }
                i++;
            }
        }
    }

    public virtual void Main() { }
}
