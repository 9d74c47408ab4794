/*
 * Server-side counterpart of Servizio0m for Male01: lancio starts at 1, so the serve waits for a
 * press and release of Joystick1pm, and the toss is applied to the ball directly.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Servizio1m : MonoBehaviour
{
	[NonSerialized]
	public static bool prima = true;
	[NonSerialized]
	public static bool serve = true;
	[NonSerialized]
	public static int lancio = 1;
	[NonSerialized]
	public static bool up;
	public GameObject ball;

	public virtual void Update()
	{
		var OK = true;
		if (Network.isServer == OK)
		{
			serve1();
			if (ball == null)
			{
				ball = GameObject.FindWithTag("Ball(Clone)");
			}
		}
	}

	public virtual void serve1()
	{
		var OK = true;
		if (lancio == 1 && Joystick1pm.pressed == OK)
		{
			lancio = 2;
		}

		if (lancio == 2 && !Joystick1pm.pressed)
		{
			Lookmulti.damping = 3;
			Charge1m.anim1 = 6;
			GameObject.FindWithTag("Male01").animation.Play("serve1");
			up = true;
			collider.enabled = true;
			GetComponent<Charge1m>().enabled = true;
			// ball is looked up in Update, and reaching lancio 2 takes at least one frame after
			// the press, so that lookup has run by now.
			ball.rigidbody.useGravity = true;
			Effetto.posball = 3;
			ball.rigidbody.velocity = new Vector3(0, 6, 0);
			lancio = 3;
		}

		if (lancio == 3 && Effetto.colpita1 == OK)
		{
			up = false;
		}
	}

	public virtual void Main()
	{
	}
}
