/*
 * Hides this object's renderer in Awake whenever a network session is running as server or as
 * client, so the object is drawn only when offline.
 */
using System;
using UnityEngine;

[Serializable]
public class Ballnetworkfollow : MonoBehaviour
{
    private Transform myTransform;

    public virtual void Awake()
    {
        if (Network.isServer)
            renderer.enabled = false;
        if (Network.isClient)
            renderer.enabled = false;
    }

    public virtual void Start()
    {
        myTransform = transform;
    }

    public virtual void Update() { }

    public virtual void Main() { }
}
