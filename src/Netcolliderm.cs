/*
 * On the server only, stops the first object tagged "Ball(Clone)" when such an object enters this
 * trigger, then sets rimbalzo to 2 on Dentro0m or Dentro1m.
 */
using UnityEngine;

public class Netcolliderm : MonoBehaviour {
	// Per collisioni
	void OnTriggerEnter(Collider other) {
		bool buo = true;
        if (Network.isServer && other.tag == "Ball(Clone)") {
			// Palla immobile --> punto
			GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity=Vector3.zero;
			// Win/Loss
			if(Effetto.colpita1 == buo) Dentro0m.rimbalzo = 2;
			// Each flag is tested on its own, so both counters are set if both flags are true.
			if(Effetto.colpita0 == buo) Dentro1m.rimbalzo = 2;
		}
	}
	
}
