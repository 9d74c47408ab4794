/*
 * Drives a serve from joystick input: Update starts serve1 each frame, and serve1 moves lancio
 * from 1 (waiting for a press) to 2 (waiting for the release) to 3 (ball tossed), ending the serve
 * once Interact.colpita1 is true.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Servizio : MonoBehaviour
{
	[NonSerialized]
	public static bool prima = true;
	[NonSerialized]
	public static bool serve = true;
	public int lancio;
	[NonSerialized]
	public static bool up;
	public bool lunch;
	public GameObject ball;

	public Servizio()
	{
		lancio = 1;
		lunch = true;
	}

	/// <summary>
	/// Until the serve, the ball floats without gravity and this object's collider and
	/// CharacterController are off.
	/// </summary>
	public virtual void Start()
	{
		ball.rigidbody.useGravity = false;
		collider.enabled = false;
		GetComponent<CharacterController>().enabled = false;
	}

	public virtual void Update()
	{
		StartCoroutine(serve1());
	}

	public virtual IEnumerator serve1()
	{
		var OK = true;
		if (lancio == 1 && Joystick1.pressed == OK)
		{
			lancio = 2;
		}

		if (lancio == 2 && !Joystick1.pressed)
		{
			up = true;
			Look.damping = 3;
			GameObject.FindWithTag("Male00").animation.Play("serve1");
			if (!Onas.nr)
			{
				ball.rigidbody.useGravity = true;
				collider.enabled = true;
				ball.rigidbody.velocity = new Vector3(0, 6, 0);
				GetComponent<Charge1>().enabled = true;
				lancio = 3;
			}

			// Update starts a new serve1 each frame, so several copies can wait here while lancio
			// is still 2; lunch keeps the toss to a single upward push.
			if (OK == Onas.nr)
			{
				GetComponent<Charge1>().enabled = false;
				ball.rigidbody.useGravity = true;
				if (lunch == OK)
				{
					ball.rigidbody.velocity = new Vector3(0, 6, 0);
					lunch = false;
				}

				yield return new WaitForSeconds(0.5f);
				collider.enabled = true;
				GetComponent<Charge1>().enabled = true;
				Joystick1.pressed = true;
				lancio = 3;
			}
		}

		if (lancio == 3 && Interact.colpita1 == OK)
		{
			up = false;
			Joystick1.pressed = false;
		}
	}

	public virtual void Main()
	{
	}
}
