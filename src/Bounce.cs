/*
 * Plays the attached audio source each time a collision begins.
 */
using System;
using UnityEngine;

[Serializable]
public class Bounce : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision collision)
    {
        audio.Play();
    }

    public virtual void Main() { }
}
