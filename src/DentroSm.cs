using UnityEngine;

/// <summary>
/// The service box of a two-player match, counted by the server: the first bounce of a serve ends
/// the first serve on both peers.
/// </summary>
public class DentroSm : MonoBehaviour {
	
	public static int rimbalzo;
	public static bool entrata;
	
	void OnTriggerEnter (Collider other) {
		if (Network.isServer && other.tag == "Ball(Clone)") {
			rimbalzo++;
			if (!entrata) {
				entrata = true;
				Interactm ball = (Interactm)GameObject.FindWithTag("Ball(Clone)").GetComponent(typeof(Interactm));
				ball.ins();
				ball.insball();
			}
		}
	}
}
