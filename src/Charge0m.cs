/*
 * Drives the local player on a networked client: each frame it reads the move stick and the hit
 * button, picks run, idle or stroke animations on the "Male00" object and stores the chosen clip
 * index in the static anim0, which OnSerializeNetworkView streams so other peers replay the same
 * clip. Holding the button freezes the CharacterController and runs CalculateChargePower, and
 * while the ball is inside the trigger the stick's y sign and the distance to the net set spin,
 * shotforce and shothigh. A shot or serve is sent to the other peers as a velocity through the
 * Shootgeneral or Shootserve RPC, and wait() restores movement 0.6 seconds later. The rally flags
 * shared with other scripts live in Effetto's statics.
 */
using UnityEngine;
using System.Collections;

public class Charge0m : MonoBehaviour
{
	
	/// <summary>
	/// Stays 0 while the button is up; while it is held, CalculateChargePower keeps it between 2
	/// and 4, and it adds twice its value to the shot's forward speed.
	/// </summary>
	public float chargeLevelPower;
	public float chargeSpeed = 1;
	public bool isCharging;
	public bool inTrigger; 
	public JoystickCircle0m moveTouchPad;
	/// <summary>
	/// True from the first pressed frame until the button is released with the ball out of the
	/// trigger and no shot pending; both hit branches require it.
	/// </summary>
	public static bool tiro;
	public static int shotforce = 19;
	public static int shothigh = 6;
	private Transform myTransform;
	public bool tirato;
	public bool forehand;
	public bool backhand;
	
	public Vector3 servehit;
	public Vector3 shoothit;
	
	public float topspin;
	public GameObject ball;
	public GameObject netcollide;
	public GameObject male00;
	
	private CharacterController character;

	/// <summary>
	/// Clip index shared with remote peers: 0 idle, 1 run, 2 and 3 forehand, 4 and 5 backhand, 6
	/// and 7 serve.
	/// </summary>
	public static int anim0;
	/// <summary>
	/// Once a stroke starts this is set true, which blocks another stroke start and the idle
	/// cross-fades below.
	/// </summary>
	public static bool stopanimation;
	public static bool charged;
	public static int rotazion;
	
	
	/// <summary>
	/// The owner writes anim0; a receiving peer reads it back and starts the matching clip on its
	/// own "Male00" model.
	/// </summary>
	void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
	{
		if (stream.isWriting)
		{
			stream.Serialize(ref anim0);
		}
		else
		{
			int aaa = 0;
			stream.Serialize(ref aaa);
			anim0 = aaa;
	
			if(anim0==0)
				GameObject.FindWithTag("Male00").animation.CrossFade("idle");
			if(anim0==1)
				GameObject.FindWithTag("Male00").animation.CrossFade("run");
			if(anim0==2)
				GameObject.FindWithTag("Male00").animation.Play("forehand1");
			if(anim0==3)
				GameObject.FindWithTag("Male00").animation.Play("forehand2");
			if(anim0==4)
				GameObject.FindWithTag("Male00").animation.Play("backhand1");
			if(anim0==5)
				GameObject.FindWithTag("Male00").animation.Play("backhand2");
			if(anim0==6)
				GameObject.FindWithTag("Male00").animation.Play("serve1");
			if(anim0==7)
				GameObject.FindWithTag("Male00").animation.Play("serve2");
				
		}
	}
	
	
  void OnTriggerEnter(Collider other)
    {
		// The ball is matched by its tag string, so the ball object must carry the tag
		// "Ball(Clone)".
		if(other.tag == "Ball(Clone)")
			inTrigger = true;
    }
	
  void OnTriggerExit(Collider other)
    {
		if(other.tag == "Ball(Clone)")
			inTrigger = false;
	}
	
	
	void  Awake (){
		// Keeps this component alive across scene loads.
		DontDestroyOnLoad (this);
	}
	
	
	void Start ()
	{
		
		// myTransform is set only here and only on a client, which matches Update's own
		// client-only guard.
		if(Network.isClient)
		{
		
		 myTransform = transform;
		 
		 // Every clip except serve2 goes on layer 1, so those clips take precedence over serve2
		 // when both play.
		 GameObject.FindWithTag("Male00").animation["run"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["idle"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["forehand1"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["backhand1"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["forehand2"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["backhand2"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["serve2"].layer = 0;
         // With ClampForever the stroke clips hold their last frame instead of stopping or
         // looping.
         GameObject.FindWithTag("Male00").animation["forehand1"].wrapMode = WrapMode.ClampForever;
         GameObject.FindWithTag("Male00").animation["backhand1"].wrapMode = WrapMode.ClampForever;
         GameObject.FindWithTag("Male00").animation["forehand2"].wrapMode = WrapMode.ClampForever;
         GameObject.FindWithTag("Male00").animation["backhand2"].wrapMode = WrapMode.ClampForever;
		}
	}
 	 
	 
	void Update ()
	{
		if(Network.isClient)
		{
	
		if(Network.isClient)
		{
    // References are looked up lazily, so scene objects that appear after Start are still found.
    if (moveTouchPad == null)
        moveTouchPad = (JoystickCircle0m)GameObject.Find("SingleJoystick").GetComponent(typeof(JoystickCircle0m));
		
		if(ball == null)
		ball = GameObject.FindWithTag("Ball(Clone)");
	
		 if (netcollide == null)
			netcollide = GameObject.FindWithTag("Net Colliderm");
		
		  if (character == null)
        character = (CharacterController)GetComponent(typeof(CharacterController));
		}
		
		// Only the magnitudes are used here; the signed stick values matter later, for spin and
		// shot direction.
		Vector2 moveDir = new Vector2(Mathf.Abs(JoystickCircle0m.outputXY.x), Mathf.Abs(JoystickCircle0m.outputXY.y));
		// netcollide and character must already exist at this point; the ball may not have been
		// spawned yet, so the lines that read it check it first.
		float netcollider = Vector3.Distance(myTransform.position, netcollide.transform.position);
		
		float BallDistance = 0f;
		if(ball != null)
		BallDistance = Vector3.Distance(myTransform.position, ball.transform.position);
		

		// Running is shown only when the stick is moved, movement is enabled, the button is up and
		// no serve is in progress.
		if(moveDir.x >= 0.1f && character.enabled == true && Joystick0pm.pressed == false && ((Servizio0m)GetComponent(typeof(Servizio0m))).enabled != true)
		{
		anim0 = 1;
		GameObject.FindWithTag("Male00").animation.CrossFade("run");
		}
		
			
		if(moveDir.x == 0 && stopanimation == false && Joystick0pm.pressed == false)
		{
		anim0 = 0;
		GameObject.FindWithTag("Male00").animation.CrossFade("idle");
		}
		
		// Moving the stick while holding the button still shows idle, because movement is frozen
		// while charging.
		if(moveDir.x >= 0.1f && stopanimation == false && Joystick0pm.pressed == true)
		{
		anim0 = 0;
		GameObject.FindWithTag("Male00").animation.CrossFade("idle");
		}
			
		
		
//ANIMATION-FOREHAND			
		
		 if(ball != null && myTransform.position.x <= ball.transform.position.x && Joystick0pm.pressed == true && stopanimation == false && ((Servizio0m)GetComponent(typeof(Servizio0m))).enabled != true)
			if(ball.transform.position.z - myTransform.position.z <= 6)
			 {
				 // Forehand is picked when the player's x is at most the ball's x and the ball is
				 // no more than 6 units ahead in z.
				 forehand = true; 
				 anim0 = 2;
				 GameObject.FindWithTag("Male00").animation.Play("forehand1");
				 stopanimation = true;	 
			 }
		
		if(ball != null && myTransform.position.x >= ball.transform.position.x && Joystick0pm.pressed == true && stopanimation == false && ((Servizio0m)GetComponent(typeof(Servizio0m))).enabled != true)
			if(ball.transform.position.z - myTransform.position.z <= 6)
			 {
				 backhand = true;
				 anim0 = 4;
				 GameObject.FindWithTag("Male00").animation.Play("backhand1");
				 stopanimation = true;
			 }

//ANIMATION-FOREHAND-COMPLETE	
		
		if(BallDistance <= 3 && forehand == true)
			if(ball.transform.position.z - myTransform.position.z <= 2 && ((Servizio0m)GetComponent(typeof(Servizio0m))).enabled != true)
			 {
			 // The follow-through plays once the ball is within 3 units in total and no more than
			 // 2 units ahead in z.
			 anim0 = 3;
		     GameObject.FindWithTag("Male00").animation.Play("forehand2");
			 }

		if(BallDistance <= 3 && backhand == true)
			if(ball.transform.position.z - myTransform.position.z <= 2 && ((Servizio0m)GetComponent(typeof(Servizio0m))).enabled != true)
			 {
			 anim0 = 5;
		     GameObject.FindWithTag("Male00").animation.Play("backhand2");
			 }


		// Clearing both flags on release keeps a follow-through from firing on a later approach.
		if(Joystick0pm.pressed == false)
		{
		forehand = false;
		backhand = false;
		}
		
		// While the button is held, movement is frozen and one charge coroutine runs. It exits on
		// release and resets the charge to 0.
		if(Joystick0pm.pressed == true)
		{
			if(character.enabled == true)
			character.enabled = false;
				
			if(isCharging == false)
			StartCoroutine(CalculateChargePower());
			isCharging = true;
			tiro = true;
		}
		
		
		// Movement resumes only when no serve is active, the ball has left the trigger and no shot
		// is waiting on wait().
		if(Joystick0pm.pressed == false && ((Servizio0m)GetComponent(typeof(Servizio0m))).enabled != true && inTrigger == false && tirato == false)
		{
			if(character.enabled == false)
			character.enabled = true;
			
			tiro = false;
		}
		
		if(inTrigger == true)
		{
			// A stick pulled down (y below 0) gives slow heavy spin; at 10 units from the net it
			// sets shothigh to (int)(0.5*10) = 5.
			if(JoystickCircle0m.outputXY.y < 0)
			{
			Effetto.effetto = 0.8f;
		    Effetto1.effetto = 0.8f;
		    shotforce = 9;
		    shothigh = (int)(0.5f*netcollider);
			topspin = Effetto.effetto;
			// Buffered so peers that connect later also receive the spin value.
			networkView.RPC("Shooteffetto", RPCMode.OthersBuffered, topspin);
			}
			
			// Far from the net with the stick up: faster and flatter; at 10 units, shothigh is
			// (int)(0.4*10) = 4 and shotforce is 17.
			if(netcollider > 7.5f && JoystickCircle0m.outputXY.y >= 0)
			{
			Effetto.effetto = 0.3f;
		    Effetto1.effetto = 0.3f;
		    shotforce = 17;
		    shothigh = (int)(0.4f*netcollider);
			topspin = Effetto.effetto;
			networkView.RPC("Shooteffetto", RPCMode.OthersBuffered, topspin);
			}
			
			if(netcollider <= 7.5f && JoystickCircle0m.outputXY.y >= 0)
			{
			Effetto.effetto = 0.8f;
		    Effetto1.effetto = 0.8f;
		    shotforce = 9;
		    shothigh = (int)(6.2f);
			topspin = Effetto.effetto;
			networkView.RPC("Shooteffetto", RPCMode.OthersBuffered, topspin);
			}
		}

		
		
		
//SHOOT	INTERACT			
		
		
		  if(Joystick0pm.pressed && inTrigger && tiro && Effetto.colpita1 && Effetto.colpita0 == false)
			if(ball.transform.position.z - myTransform.position.z <= 1)
			{
				// The forward speed grows with charge; for example shotforce 17 and a charge of 3
				// give 17 + 4 + 3*2 = 27.
				shoothit = new Vector3(JoystickCircle0m.outputXY.x * 5.5f, shothigh,  shotforce + 4 + chargeLevelPower * 2);
				networkView.RPC("Shootgeneral", RPCMode.OthersBuffered, shoothit);
		
				audio.Play();
				
				if(Onv.nt)
				Handheld.Vibrate();
		
				Lookmulti.damping = 1.5f;
				
				// Stays true until wait() clears it, which keeps movement frozen after the button
				// is released.
				tirato = true;
			
				Dentro0m.rimbalzo = 0;
				Dentro1m.rimbalzo = 0;
				DentroSm.rimbalzo = 0;
				
				// Flipping the turn flags stops the same player from hitting again until they are
				// flipped back.
				Effetto.colpita1 = false;
				Effetto.colpita0 = true;
				
				StartCoroutine(wait());
			}
			
			
//SERVE	INTERACT	

		
		 if(Joystick0pm.pressed && inTrigger && tiro && Effetto.colpita1 == false && Effetto.colpita0 == false)
			{	
				// A serve needs both turn flags false, and its velocity depends only on the
				// stick's x.
				anim0 = 7;
				GameObject.FindWithTag("Male00").animation.Play("serve2");
				
				servehit = new Vector3(JoystickCircle0m.outputXY.x*9,3.5f,25);
				networkView.RPC("Shootserve", RPCMode.OthersBuffered, servehit);
		
				audio.Play();
				
				if(Onv.nt)
				Handheld.Vibrate();

				tirato = true;
			
				Dentro0m.rimbalzo = 0;
				Dentro1m.rimbalzo = 0;
				DentroSm.rimbalzo = 0;
				
				Effetto.colpita1 = false;
				Effetto.colpita0 = true;
				Servizio1m.serve = false;
				
				StartCoroutine(wait());
			}

		}


	}

	
	
	
	
	/// <summary>
	/// Runs once per press; the while loop yields every frame until release.
	/// </summary>
	IEnumerator CalculateChargePower()
	{
		while(Joystick0pm.pressed == true)
		{
			chargeLevelPower += Time.deltaTime * chargeSpeed; 
			
		 if(chargeLevelPower > 4)
		 chargeLevelPower = 4;
		 
		 // The first frame jumps straight to 2, and at chargeSpeed 1 the value reaches the cap of
		 // 4 after about two more seconds held.
		 if(chargeLevelPower < 2)
		 chargeLevelPower = 2;
		 
			yield return null;
		}
		
		
		chargeLevelPower = 0;
		isCharging = false;
	}


 
	
	/// <summary>
	/// Gives the stroke 0.6 seconds before movement returns, then ends any serve by disabling
	/// Servizio0m.
	/// </summary>
	IEnumerator wait()
        {
		yield return new WaitForSeconds(0.6f);
		
		character.enabled = true;
		tirato = false;
		
		((Servizio0m)GetComponent(typeof(Servizio0m))).enabled = false;
			
		}
	
	
	[RPC] void Colpita0true(){}

	/// <summary>
	/// The velocity is cleared and gravity switched off before the new velocity is set, then
	/// gravity is switched back on.
	/// </summary>
	[RPC] void Shootgeneral(Vector3 shoothit)
	{
	
	GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
	GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
	GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = shoothit;
	GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
	
	audio.Play();
	
	Dentro0m.rimbalzo = 0;
	Dentro1m.rimbalzo = 0;
	DentroSm.rimbalzo = 0;
	
	Effetto.colpita1 = false;
	Effetto.colpita0 = true;
	}
	
	
	[RPC] void Shootserve(Vector3 servehit)
	{
	
	GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
	GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = false;
	GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = servehit;
	GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity = true;
	
	audio.Play();
	
	Dentro0m.rimbalzo = 0;
	Dentro1m.rimbalzo = 0;
	DentroSm.rimbalzo = 0;
	
	Effetto.colpita1 = false;
	Effetto.colpita0 = true;
	}
	
	
	/// <summary>
	/// Receives the spin chosen by the hitting peer so that both sides use the same Effetto value.
	/// </summary>
	[RPC] void Shooteffetto(float topspin)
	{
	Effetto.effetto = topspin;
	}


}
