using UnityEngine;
using System.Collections;

/// <summary>
/// The joining player's half in a two-player match, counted by the server alone: two bounces here,
/// or the net setting rimbalzo to 2, give the point to the joining player.
/// </summary>
public class Dentro0m : MonoBehaviour {
	
	public static int rimbalzo;
	public static int counter0;
	bool given;
	
	void OnTriggerEnter (Collider other) {
		if (Network.isServer && other.tag == "Ball(Clone)")
			rimbalzo++;
	}
	
	void Update () {
		if (Network.isServer && rimbalzo >= 2 && !given) {
			given = true;
			counter0++;
			StartCoroutine(point(networkView));
		}
	}
	
	/// <summary>
	/// The point, for both zones: the counters go to the client, the rally stops on both peers, and
	/// after 2 s the bounce counts go back to 0 and, unless the match is over, both peers load the
	/// next serve scene. The client hears it through a buffered RPC, so that Connect.OnLevelWasLoaded
	/// places each side.
	/// </summary>
	public static IEnumerator point (NetworkView zone) {
		Interactm ball = (Interactm)GameObject.FindWithTag("Ball(Clone)").GetComponent(typeof(Interactm));
		ball.scoring();
		ball.st();
		ball.stop();
		yield return new WaitForSeconds(2);
		rimbalzo = 0;
		Dentro1m.rimbalzo = 0;
		DentroSm.rimbalzo = 0;
		GameObject scoreboard = GameObject.Find("Scoreboard");
		if (((Winnerm0)scoreboard.GetComponent(typeof(Winnerm0))).enabled || ((Winnerm1)scoreboard.GetComponent(typeof(Winnerm1))).enabled)
			yield break;
		bool even = (counter0 + Dentro1m.counter1) % 2 == 0;
		if (Scorem.onservice)
			zone.RPC("nextserve", RPCMode.AllBuffered, even ? "Tennis Multi Serve1p" : "Tennis Multi Serve1ps");
		else
			zone.RPC("nextserve", RPCMode.AllBuffered, even ? "Tennis Multi Serve0p" : "Tennis Multi Serve0ps");
	}
	
	[RPC]
	void nextserve (string level) {
		Application.LoadLevel(level);
	}
}
