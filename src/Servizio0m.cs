/*
 * Networked serve for the player tagged Male00, run only on a client: serve1 steps the static
 * lancio on a press and release of Joystick0pm, and the ball toss is sent to the other peers
 * through the Serve RPC.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Servizio0m : MonoBehaviour
{
	[NonSerialized]
	public static bool prima = true;
	[NonSerialized]
	public static bool serve = true;
	/// <summary>
	/// Starts at 2, so the serve fires on the first client frame in which Joystick0pm is not
	/// pressed.
	/// </summary>
	[NonSerialized]
	public static int lancio = 2;
	[NonSerialized]
	public static bool up;
	[NonSerialized]
	public static bool entro;
	public GameObject ball;

	public virtual void Update()
	{
		var OK = true;
		if (Network.isClient == OK)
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
		if (lancio == 1 && Joystick0pm.pressed == OK)
		{
			lancio = 2;
		}

		if (lancio == 2 && !Joystick0pm.pressed)
		{
			Lookmulti.damping = 3;
			Charge0m.anim0 = 6;
			GameObject.FindWithTag("Male00").animation.Play("serve1");
			up = true;
			collider.enabled = true;
			GetComponent<Charge0m>().enabled = true;
			// OthersBuffered runs Serve on the other peers, including those that join later, but
			// not on this one.
			networkView.RPC("Serve", RPCMode.OthersBuffered);
			lancio = 3;
		}

		if (lancio == 3 && Effetto.colpita0 == OK)
		{
			up = false;
		}
	}

	[RPC]
	public virtual void Serve()
	{
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
		Effetto.posball = 3;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = new Vector3(0, 6, 0);
	}

	public virtual void Main()
	{
	}
}
