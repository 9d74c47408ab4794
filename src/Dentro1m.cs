using UnityEngine;

/// <summary>
/// The host's target half in a two-player match, counted by the server alone: two bounces here, or
/// the net setting rimbalzo to 2, give the point to the host's player.
/// </summary>
public class Dentro1m : MonoBehaviour {
	
	public static int rimbalzo;
	public static int counter1;
	bool given;
	
	void OnTriggerEnter (Collider other) {
		if (Network.isServer && other.tag == "Ball(Clone)")
			rimbalzo++;
	}
	
	void Update () {
		if (Network.isServer && rimbalzo >= 2 && !given) {
			given = true;
			counter1++;
			StartCoroutine(Dentro0m.point(networkView));
		}
	}
	
	[RPC]
	void nextserve (string level) {
		Application.LoadLevel(level);
	}
}
