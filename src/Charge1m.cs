/*
 * Runs the server-side player's strokes in a networked match. Each frame it picks a run, idle,
 * backswing or follow-through clip from the joystick and button, stores the clip index in anim1
 * and, while the ball is in this object's trigger and the button is held, gives the ball a new
 * velocity from shotforce, shothigh and the charge level. anim1 goes to the other peers through
 * OnSerializeNetworkView, and a hit also sends the Hitsound and Colpita1true RPCs. Each hit starts
 * wait(), which 0.6 seconds later gives movement back and clears tirato.
 */
using UnityEngine;
using System.Collections;

public class Charge1m : MonoBehaviour {
	
	/// <summary>
	/// Stays at 0 when not charging and is clamped to 2..4 by CalculateChargePower while the button
	/// is held; a normal shot adds twice this value to its backward speed, so a full charge adds 8.
	/// </summary>
	public  float chargeLevelPower = 0;
	public float chargeSpeed = 1;
	public bool isCharging = false;	
	public bool inTrigger = false;
	
	public 		   JoystickCircle1m 			 moveTouchPad;
	/// <summary>
	/// Set while the button is held and cleared on release only when no serve, trigger contact or
	/// pending hit is active; both shot branches require it.
	/// </summary>
	public static  bool 						      tiro = false;
	
	private Transform myTransform;
	
	/// <summary>
	/// True from a hit until wait() clears it; while true, releasing the button does not give
	/// movement back.
	/// </summary>
	public  bool tirato = false;
	/// <summary>
	/// Set when a backswing starts and cleared on release; they choose which follow-through clip
	/// plays.
	/// </summary>
	public  bool forehand = false;	
	public  bool backhand = false;	
	
	public Vector3 servehit;
	public Vector3 shoothit;
	
	public float  topspin;
	
	public GameObject ball;
	public GameObject netcollide;	
	public GameObject male01;
	
	private CharacterController character;
		
	/// <summary>
	/// Clip index shared with the other peers: 0 idle, 1 run, 2 and 3 forehand, 4 and 5 backhand, 6
	/// and 7 serve.
	/// </summary>
	public static int anim1;
	
	/// <summary>
	/// Once set by a backswing, the idle branches and any further backswing are skipped.
	/// </summary>
	public static bool stopanimation;
	
	//Forza e altezza della palla
	
	public static int shotforce = 19;
	/// <summary>
	/// Both are rewritten in every frame the ball is inside the trigger, before the shot code reads
	/// them.
	/// </summary>
	public static int shothigh = 6;
		
	/// <summary>
	/// The writer sends anim1. The reader applies the received index to the Male01 clip: 0 and 1
	/// cross-fade, while 2 to 7 restart their clip, and any other value plays nothing.
	/// </summary>
	public void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info) {
		if (stream.isWriting) 
			stream.Serialize(ref anim1);
		else {
				int mess=0; 
				stream.Serialize(ref mess);
				anim1=mess;
				if (anim1==0)GameObject.FindWithTag("Male01").animation.CrossFade("idle");				
				if (anim1==1)GameObject.FindWithTag("Male01").animation.CrossFade("run");
				if (anim1==2)GameObject.FindWithTag("Male01").animation.Play("forehand1");
				if (anim1==3)GameObject.FindWithTag("Male01").animation.Play("forehand2");
				if (anim1==4)GameObject.FindWithTag("Male01").animation.Play("backhand1");					
				if (anim1==5)GameObject.FindWithTag("Male01").animation.Play("backhand2");	
				if (anim1==6)GameObject.FindWithTag("Male01").animation.Play("serve1");
				if (anim1==7)GameObject.FindWithTag("Male01").animation.Play("serve2");
		}						
    }

	 
	/// <summary>
	/// inTrigger follows the ball by tag, and every shot needs it.
	/// </summary>
	public void OnTriggerEnter (Collider other) {
		if (other.tag == "Ball(Clone)")
			inTrigger = true;
	}

	 
	public void OnTriggerExit (Collider other) {
		if (other.tag == "Ball(Clone)") 
			inTrigger = false;
	}
	
	/// <summary>
	/// Keeps this component alive across level loads.
	/// </summary>
	public void Awake() {
	DontDestroyOnLoad(this);
	}
	
	// Use this for initialization
	public void Start () {
		// Strokes and locomotion share layer 1, so they cross-fade with one another, while serve2
		// sits on layer 0. With ClampForever the stroke clips hold their last frame until another
		// clip replaces them.
		if (Network.isServer) {
			 	myTransform = transform;
				GameObject.FindWithTag("Male01").animation["run"].layer =1;
				GameObject.FindWithTag("Male01").animation["idle"].layer =1;	
				GameObject.FindWithTag("Male01").animation["forehand1"].layer =1;
				GameObject.FindWithTag("Male01").animation["backhand1"].layer =1;
				GameObject.FindWithTag("Male01").animation["forehand2"].layer =1;
				GameObject.FindWithTag("Male01").animation["backhand2"].layer =1;
		 		GameObject.FindWithTag("Male01").animation["serve2"].layer =0;				
				GameObject.FindWithTag("Male01").animation["forehand1"].wrapMode =WrapMode.ClampForever ;
				GameObject.FindWithTag("Male01").animation["backhand1"].wrapMode =WrapMode.ClampForever ;	
				GameObject.FindWithTag("Male01").animation["forehand2"].wrapMode =WrapMode.ClampForever ;
				GameObject.FindWithTag("Male01").animation["backhand2"].wrapMode =WrapMode.ClampForever ;												
		}
	}
	
	// Update is called once per frame
	public void Update () {	
	// Everything below runs only on the server, and references still missing are looked up each
	// frame until they are found.
	if(Network.isServer){
		if (Network.isServer) {
 			if (moveTouchPad == null)
				moveTouchPad = (JoystickCircle1m)GameObject.Find("SingleJoystick").GetComponent(typeof(JoystickCircle1m));
			if (ball == null)
				ball = GameObject.FindWithTag("Ball(Clone)");
 			if (netcollide == null)
				netcollide = GameObject.FindWithTag("Net Colliderm");	
			if (character == null)
				character = (CharacterController)GetComponent(typeof(CharacterController));
		}
	
		// Only the x component of this is compared below.
		Vector2 outputspeed = new Vector2(Mathf.Abs(JoystickCircle1m.outputXY.x), Mathf.Abs(JoystickCircle1m.outputXY.y));				
		// a, the distance to the net collider, sets shot height; b, the distance to the ball,
		// gates the follow-through.
		float a = Vector3.Distance(myTransform.position,netcollide.transform.position);
		float b = Vector3.Distance(myTransform.position,ball.transform.position);
		
//--------------------------------------Animazioni--------------------------------------
		if (outputspeed.x >= 0.1f 
		&& character.enabled == true && !Joystick1pm.pressed 
		&& ((Servizio1m)GetComponent(typeof(Servizio1m))).enabled == false){	
				// Run needs a horizontal deflection of at least 0.1, movement enabled, the button
				// up and no serve active.
				anim1 = 1;					
				GameObject.FindWithTag("Male01").animation.CrossFade("run");

		}
				 
		if (outputspeed.x == 0 
		&& stopanimation != true 
		&& Joystick1pm.pressed != true){	
				anim1 = 0;										
				GameObject.FindWithTag("Male01").animation.CrossFade("idle");
		}	
				
		// Moving the stick while holding the button shows idle, because the run branch excludes a
		// held button.
		if (outputspeed.x >= 0.1f && 
		stopanimation != true && 
		Joystick1pm.pressed == true){	
				anim1 = 0;
 				GameObject.FindWithTag("Male01").animation.CrossFade("idle");
		}	
				
		// The ball's x against the player's x chooses the side: a player left of the ball plays a
		// forehand, otherwise a backhand.
		if (transform.position.x < ball.transform.position.x && 
		Joystick1pm.pressed == true && 
		 stopanimation != true && 
		 ((Servizio1m)GetComponent(typeof(Servizio1m))).enabled == false) {
 				// The swing waits while the player is more than 6 ahead in z; for example, player
 				// z 10 and ball z 3 give 7, so the frame ends here.
 				if (myTransform.position.z - ball.transform.position.z > 6)
					return;	
					forehand = true;
 					anim1 = 2;																
					GameObject.FindWithTag("Male01").animation.Play("forehand1");	
					Charge0m.rotazion=-150;
					stopanimation = true;		
					// Returning ends the frame, so charging and the shot start no earlier than the
					// next frame.
					return;

		}
		
		if (transform.position.x > ball.transform.position.x && 
		Joystick1pm.pressed == true && 
		 stopanimation != true && 
		((Servizio1m)GetComponent(typeof(Servizio1m))).enabled == false) {
				if (myTransform.position.z - ball.transform.position.z > 6)
					return;
 					backhand = true;								
 					anim1 = 4;										
					GameObject.FindWithTag("Male01").animation.Play("backhand1");	
					Charge0m.rotazion=150;	
					stopanimation = true;		
					return;

		}
		
		// The follow-through plays once the ball is within 3 units and within 2 in z, and never
		// during a serve; the rest of Update still runs, so the shot can follow in this frame.
		if (b <= 3  && forehand == true) {
				if (myTransform.position.z - ball.transform.position.z <= 2)
				if (((Servizio1m)GetComponent(typeof(Servizio1m))).enabled == false) {
 					anim1 = 3;
 					GameObject.FindWithTag("Male01").animation.Play("forehand2");	
				}
		}
		
		if (b <= 3 && backhand == true) {
				if (myTransform.position.z - ball.transform.position.z <= 2)
				if (((Servizio1m)GetComponent(typeof(Servizio1m))).enabled == false) {
				anim1 = 5;
 					GameObject.FindWithTag("Male01").animation.Play("backhand2");	
				}
		}
//---------------------------------------------------------------------------------------		

		if (Joystick1pm.pressed == false) {
				forehand = false;
				backhand = false;
		}
		
		// Holding the button disables movement and starts one charge coroutine, which adds to
		// chargeLevelPower until release.
		if ( Joystick1pm.pressed == true) {
				if(character.enabled == true)
  					character.enabled = false;
				// The isCharging guard keeps a single charge coroutine running per press.
				if (isCharging == false)
					StartCoroutine(CalculateChargePower());
				isCharging = true;
				tiro = true;
		} 
			
		// Movement comes back only after release, with no serve, no ball in the trigger and no hit
		// still pending.
		if ( Joystick1pm.pressed == false && ((Servizio1m)GetComponent(typeof(Servizio1m))).enabled == false && inTrigger == false && tirato == false){
				if(character.enabled == false)
  					character.enabled = true;  
 				tiro = false;
		}
		
		// For example, with the stick at y ≥ 0 and a = 10, shotforce becomes 9 and shothigh
		// becomes 5. With y < 0 and a = 12, they become 17 and (int)4.8 = 4. Close to the net with
		// y < 0, the height comes from topspin, truncated.
		if ( inTrigger	== true) {													
				if (JoystickCircle1m.outputXY.y >= 0) {
 					Effetto.effetto = 0.8f;
					shotforce = 9;
					shothigh = (int)(0.5f * a);															
				}
				if (a > 7.5f && JoystickCircle1m.outputXY.y < 0) {
  					Effetto.effetto = 0.3f;
					shotforce = 17;
					shothigh = (int)(0.4f * a);
				}
				if (a <= 7.5f && JoystickCircle1m.outputXY.y < 0) {
 					Effetto.effetto = 0.8f;
					shotforce = 9;
					shothigh = (int) topspin;
				}
		}
//----------------------------------Lancio Palla----------------------------------------		
		
		if (Joystick1pm.pressed == true && inTrigger	== true && tiro == true
		&& Effetto.colpita1 != true && Effetto.colpita0 == true) {
				// A ball more than 1 behind the player in z is not hit this frame.
				if (myTransform.position.z - ball.transform.position.z > 1)
					return;						
 				// The velocity is zeroed and gravity switched off before the new velocity is set.
 				// With stick x 0.5, charge 3, shotforce 9 and shothigh 5, the new velocity is
 				// (-2.75, 5, -19).
 				ball.rigidbody.velocity =  Vector3.zero;	
				ball.rigidbody.useGravity = false;												
				ball.rigidbody.velocity = new Vector3(-JoystickCircle1m.outputXY.x*5.5f, shothigh, - shotforce - 4 - chargeLevelPower * 2);
				ball.rigidbody.useGravity = true;
				audio.Play();
				// Buffered RPCs are also delivered to players who connect later.
				networkView.RPC("Hitsound", RPCMode.OthersBuffered);					
				if(Onv.nt == true)
					Handheld.Vibrate();
				tirato = true;
				Dentro0m.rimbalzo = 0;
				Dentro1m.rimbalzo = 0;
				DentroSm.rimbalzo = 0;
				Effetto.colpita1 = true;
				Effetto.colpita0 = false;
				networkView.RPC("Colpita1true", RPCMode.OthersBuffered);
				// The flags just set stop the serve branch below from also firing in this frame.
				StartCoroutine(wait());
 		}	
		
//--Serve--	
		if (Joystick1pm.pressed == true && inTrigger	== true && tiro == true
		&& Effetto.colpita1 != true && Effetto.colpita0 != true) {
				// A serve fires when neither Effetto flag is set. It uses a fixed velocity of
				// (-x·9, 3.5, -25) and ignores charge and shotforce.
				anim1 = 7;
 				GameObject.FindWithTag("Male01").animation.Play("serve2");	
 				ball.rigidbody.velocity =  Vector3.zero;	
				ball.rigidbody.useGravity = false;
				ball.rigidbody.velocity = new Vector3(-JoystickCircle1m.outputXY.x*9, 3.5f, - 25);
				ball.rigidbody.useGravity = true;
				audio.Play();
				networkView.RPC("Hitsound", RPCMode.OthersBuffered);					
				if(Onv.nt == true)
					Handheld.Vibrate();
 				Lookmulti.damping = 1.5f;
				tirato = true;
				Dentro0m.rimbalzo = 0;
				Dentro1m.rimbalzo = 0;
				DentroSm.rimbalzo = 0;
				Effetto.colpita1 = true;
				Effetto.colpita0 = false;
				Servizio0m.serve = false;
				networkView.RPC("Colpita1true", RPCMode.OthersBuffered);
				StartCoroutine(wait());

 		}		
  	}
}
	
    /// <summary>
    /// The first frame lifts any value below 2 up to 2, so while held the charge lies in 2..4; at
    /// chargeSpeed 1 it reaches 4 after about two more seconds. On release it drops back to 0, and
    /// isCharging is cleared so the next press can start a new coroutine.
    /// </summary>
    public IEnumerator CalculateChargePower () {
		while (Joystick1pm.pressed == true) {
			chargeLevelPower += Time.deltaTime * chargeSpeed;
			if (chargeLevelPower > 4) 
				chargeLevelPower = 4;
			if (chargeLevelPower < 2)
				chargeLevelPower = 2;
			yield return null;
		}
	 
		chargeLevelPower = 0f;
		isCharging = false;
	}
	
	/// <summary>
	/// After 0.6 seconds it restores movement, clears tirato and disables Servizio1m, which lets
	/// the release branch run again.
	/// </summary>
	public IEnumerator wait () {
		yield return new WaitForSeconds(0.6f);
 		character.enabled = true;  
		tirato = false;
		((Servizio1m)GetComponent(typeof(Servizio1m))).enabled = false;
	}
	
	[RPC]
	public void Hitsound()
	{
	 // Receivers play the hit sound locally.
	 audio.Play();
	}	
	
	/// <summary>
	/// Other peers copy the hit's flag changes and the resets made by the local shot.
	/// </summary>
	[RPC]
	public void Colpita1true()
	{
		Dentro0m.rimbalzo = 0;
		Dentro1m.rimbalzo = 0;
		DentroSm.rimbalzo = 0;
		Effetto.colpita1 = true;
		Effetto.colpita0 = false;
	}		
	
	[RPC]
	public void Shooteffetto1(float topspin)
	{
	// The parameter hides the topspin field, so only the received value is stored.
	Effetto1.effetto = topspin;				
	}	
	
}
