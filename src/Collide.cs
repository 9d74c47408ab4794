/*
 * Handles both match teardown and the ball striking this object. When a player drops, it
 * disconnects, removes both networked players, the ball and Connect, and loads Tennis Menu. In the
 * four multiplayer serve levels, a ball hit makes the client disable Player0m's collider, while
 * the server stops the ball and disables Player1m's collider; the four level branches do the same
 * work.
 */
using UnityEngine;

public class Collide : MonoBehaviour {

	 public void OnPlayerDisconnected(NetworkPlayer player) {
        // The argument is the disconnect timeout in milliseconds.
        Network.Disconnect(500);	
	GameObject Player1 = GameObject.FindWithTag("Player1m(Clone)");
		Network.Destroy(Player1);
	GameObject Player0 = GameObject.FindWithTag("Player0m(Clone)");
		Network.Destroy(Player0);
	GameObject ball = GameObject.FindWithTag("Ball(Clone)");
		Network.Destroy(ball);
 	GameObject connect = GameObject.Find("Connect");
	Destroy(connect);
	Application.LoadLevel("Tennis Menu");
	
	}

	public void OnCollisionEnter(Collision collision) {  
		if (collision.transform.tag =="Ball(Clone)") {
				if (Application.loadedLevelName == "Tennis Multi Serve1p") {
					// Each peer disables only the collider it acts on, and only the server changes
					// the ball's velocity.
					if(Network.isClient)
	 					GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;						
					if (Network.isServer) {
						GameObject ball = GameObject.FindWithTag("Ball(Clone)");						
	 					ball.rigidbody.velocity =  Vector3.zero;
	 					GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;	
					}
				}
				if (Application.loadedLevelName == "Tennis Multi Serve1ps") {
					if(Network.isClient)
	 					GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;	
					if (Network.isServer) {
  						GameObject ball = GameObject.FindWithTag("Ball(Clone)");						
 						ball.rigidbody.velocity =  Vector3.zero;
	 					GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;	
					}
				}
				if (Application.loadedLevelName == "Tennis Multi Serve0p") {
					if(Network.isClient)
	 					GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;				
					if (Network.isServer) {
						GameObject ball = GameObject.FindWithTag("Ball(Clone)");						
 						ball.rigidbody.velocity = Vector3.zero;
	 					GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;	
					}			
				}
				if (Application.loadedLevelName == "Tennis Multi Serve0ps") {
					if(Network.isClient)
	 					GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;							
					if (Network.isServer) {
						GameObject ball = GameObject.FindWithTag("Ball(Clone)");						
 						ball.rigidbody.velocity = Vector3.zero;
	 					GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;	
					}
				}					
		}					
	}
}
