/*
 * Single-player form of Collide. Any hit by the ball tagged "Ball" stops the assigned ball, and in
 * the four named serve levels it also disables both assigned player colliders.
 */
using UnityEngine;

public class Collide1 : MonoBehaviour {
 	
  	public  GameObject player0;
  	public  GameObject player1;
	public  GameObject ball;

	public void OnCollisionEnter(Collision collision) {  
		if (collision.transform.tag =="Ball") {
			// The ball is stopped in every level, before any level check.
			ball.rigidbody.velocity =  Vector3.zero;	
				if (Application.loadedLevelName == "Tennis Single Serve1p") {
					player0.collider.enabled = false;
					player1.collider.enabled = false;
				}
				if (Application.loadedLevelName == "Tennis Single Serve1ps") {
 						player0.collider.enabled = false;
 						player1.collider.enabled = false;
				}
				if (Application.loadedLevelName == "Tennis Single Serve0p") {
						player0.collider.enabled = false;
						player1.collider.enabled = false;
				}
				if (Application.loadedLevelName == "Tennis Single Serve0ps" ) {
 						player0.collider.enabled = false;
						player1.collider.enabled = false;
				}		
		}							 
	}
}
