/*
 * Runs an automatic serve for male01 in the Serve0p and Serve0ps scenes, and only clears lancio in
 * the Serve1p and Serve1ps scenes.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Servizio0 : MonoBehaviour
{
	[NonSerialized]
	public static bool prima = true;
	[NonSerialized]
	public static bool serve = true;
	[NonSerialized]
	public static bool lancio;
	public bool lunch;
	public GameObject male01;
	public GameObject ball;

	public Servizio0()
	{
		lunch = true;
	}

	public virtual void Start()
	{
		if (Application.loadedLevelName == "Tennis Single Serve0p")
		{
			lancio = true;
			StartCoroutine(Serve0());
		}

		if (Application.loadedLevelName == "Tennis Single Serve0ps")
		{
			lancio = true;
			StartCoroutine(Serve0());
		}

		if (Application.loadedLevelName == "Tennis Single Serve1p")
		{
			lancio = false;
		}

		if (Application.loadedLevelName == "Tennis Single Serve1ps")
		{
			lancio = false;
		}
	}

	/// <summary>
	/// Plays serve1 with the ball held and the collider off, tosses the ball up at 9 after half a
	/// second, then 1.125 seconds later plays serve2 and turns the collider on for the hit.
	/// </summary>
	public virtual IEnumerator Serve0()
	{
		var OK = true;
		male01.animation.Play("serve1");
		ball.rigidbody.useGravity = false;
		collider.enabled = false;
		yield return new WaitForSeconds(0.5f);
		ball.rigidbody.useGravity = true;
		if (lunch == OK)
		{
			ball.rigidbody.velocity = new Vector3(0, 9, 0);
			lunch = false;
		}

		yield return new WaitForSeconds(1.125f);
		male01.animation.Play("serve2");
		collider.enabled = true;
	}

	public virtual void Main()
	{
	}
}
