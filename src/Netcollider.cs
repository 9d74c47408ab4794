/*
 * When an object tagged "Ball" enters this trigger, stops the assigned ball and sets rimbalzo to 2
 * on Dentro0 or Dentro1, depending on the Interact flags.
 */
using UnityEngine;

public class Netcollider : MonoBehaviour {
	public GameObject ball;
	
	// Per collisioni
	void OnTriggerEnter(Collider other) {
		bool buo = true;
        if (other.tag == "Ball" ) {
			// Palla immobile --> punto
			ball.rigidbody.velocity=Vector3.zero;
			// Win/Loss
			if(Interact.colpita1 == buo) Dentro0.rimbalzo = 2;
			if(Interact.colpita0 == buo) Dentro1.rimbalzo = 2;
		}
	}
	
}
