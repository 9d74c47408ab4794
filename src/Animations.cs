/*
 * Animates the racket: Left or Right swing clips on layer 1 crossfade in while Joystick1.pressed
 * and Charge1.tiro are set, chosen by the touch pad's x sign.
 */
using UnityEngine;

public class Animations : MonoBehaviour {
	public Joystick moveTouchPad;
	public void Start () {
	GameObject.Find("Tennis racket").animation.Stop();
	GameObject.Find("Tennis racket").animation["Left"].layer = 1;
	GameObject.Find("Tennis racket").animation["Right"].layer = 1;
	}
	public void Update () {
	bool a = true;	
	if(Joystick1.pressed == a && Charge1.tiro == a && moveTouchPad.position.x > 0)GameObject.Find("Tennis racket").animation.CrossFade ("Left");
	if(Joystick1.pressed == a && Charge1.tiro == a && moveTouchPad.position.x < 0) GameObject.Find("Tennis racket").animation.CrossFade ("Right");
	// Played every frame on the base layer, so Steps runs beneath the swings.
	GameObject.Find("Tennis racket").animation.Play("Steps");
	}
}
