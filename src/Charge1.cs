/*
 * Controls the player on the other side of the court without network calls: it uses the same
 * charge, animation and spin logic, but shot and serve speeds point along negative z and are
 * applied straight to the ball's rigidbody. Turns are tracked through Interact.colpita0 and
 * colpita1 instead of Effetto's flags. When Onar.nq is true and Servizio0.prima is false, the
 * character also moves itself each frame, toward the ball or toward cube1 depending on whose turn
 * it is. As in the other controller, holding the button freezes movement and charges the shot, and
 * wait() restores movement and ends any serve 0.6 seconds after a hit.
 */
using UnityEngine;
using System.Collections;

public class Charge1 : MonoBehaviour
{
	
	public float chargeLevelPower;
	public float chargeSpeed = 1;
	public bool isCharging;
	public bool inTrigger; 
	public JoystickCircle moveTouchPad;
	public static bool tiro;
	/// <summary>
	/// Negative because this side hits toward negative z; the shot's z speed is shotforce - 4 -
	/// charge*2.
	/// </summary>
	public static int shotforce = -19;
	public static int shothigh = 6;
	private Transform myTransform;
	public bool tirato;
	public GameObject netcollider;
	public GameObject cube1;
	public GameObject ball;
	private CharacterController character;

	public static int anim1;
	
	public bool forehand;
	public bool backhand;


  public static bool stopanimation;
	
	
   void OnTriggerEnter(Collider other)
    {
		// Only colliders tagged "Ball" count, unlike the networked controller, which checks
		// "Ball(Clone)".
		if(other.tag == "Ball")
			inTrigger = true;
    }
	
  void OnTriggerExit(Collider other)
    {
		if(other.tag == "Ball")
			inTrigger = false;
	}
	
	
	/// <summary>
	/// Unlike the networked version, this runs with no client check, so myTransform is always set.
	/// </summary>
	void Start ()
	{
		
		 myTransform = transform;
		 
		 GameObject.FindWithTag("Male00").animation["run"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["idle"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["forehand1"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["backhand1"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["forehand2"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["backhand2"].layer = 1;
		 GameObject.FindWithTag("Male00").animation["serve2"].layer = 0;
         GameObject.FindWithTag("Male00").animation["forehand1"].wrapMode = WrapMode.ClampForever;
         GameObject.FindWithTag("Male00").animation["backhand1"].wrapMode = WrapMode.ClampForever;
         GameObject.FindWithTag("Male00").animation["forehand2"].wrapMode = WrapMode.ClampForever;
         GameObject.FindWithTag("Male00").animation["backhand2"].wrapMode = WrapMode.ClampForever;
	}
 	
 	 
	 
	void Update ()
	{
    if (character == null)
        character = (CharacterController)GetComponent(typeof(CharacterController));
		
		Vector2 moveDir = new Vector2(Mathf.Abs(JoystickCircle.outputXY.x), Mathf.Abs(JoystickCircle.outputXY.y));
		// Both netcollider and ball must be assigned before the first Update, because they are
		// read here with no null check.
		float netcollider1 = Vector3.Distance(transform.position, netcollider.transform.position);
		float BallDistance = Vector3.Distance(transform.position, ball.transform.position);
		
		 // Stroke and locomotion animations are picked only while no serve is in progress.
		 if(((Servizio)GetComponent(typeof(Servizio))).enabled != true)
		 {
		 
	//ANIMATION-RUN	
		
		if(moveDir.x >= 0.1f && character.enabled == true && Joystick1.pressed == false)
		GameObject.FindWithTag("Male00").animation.CrossFade("run");
		
			
	//ANIMATION-IDLE
		
		if(Onar.nq == false)
		{
		// When Onar.nq is true these idle fades are skipped, so the self-driven movement below can
		// keep its run clip.
		if(moveDir.x == 0 && stopanimation == false && Joystick1.pressed == false)
		GameObject.FindWithTag("Male00").animation.CrossFade("idle");
		
		if(moveDir.x >= 0.1f && stopanimation == false && Joystick1.pressed == true)
		GameObject.FindWithTag("Male00").animation.CrossFade("idle");
		}
			
		
		
	//ANIMATION-FOREHAND			
		
		 if(myTransform.position.x >= ball.transform.position.x && Joystick1.pressed == true && stopanimation == false)
			if(myTransform.position.z - ball.transform.position.z <= 6)
			 {
				 // Mirrored from the networked side: forehand is picked when the player is at or
				 // right of the ball in x, with the ball no more than 6 units ahead in negative z.
				 forehand = true;
				 GameObject.FindWithTag("Male00").animation.Play("forehand1");
				 stopanimation = true;
			 }
		
		if(myTransform.position.x <= ball.transform.position.x && Joystick1.pressed == true && stopanimation == false)
			if(myTransform.position.z - ball.transform.position.z <= 6)
			 {
				 backhand = true;
				 GameObject.FindWithTag("Male00").animation.Play("backhand1");
				 stopanimation = true;
			 }

	//ANIMATION-FOREHAND-COMPLETE	
		
		if(BallDistance <= 3 && forehand == true)
			if(myTransform.position.z - ball.transform.position.z <= 2)
		     GameObject.FindWithTag("Male00").animation.Play("forehand2");

		// Backhand follow-through uses the same 3-unit distance and 2-unit z limits as the
		// forehand.
		if(BallDistance <= 3 && backhand == true)
			if(myTransform.position.z - ball.transform.position.z <= 2)
		     GameObject.FindWithTag("Male00").animation.Play("backhand2");


		if(Joystick1.pressed == false)
		{
		forehand = false;
		backhand = false;
		}
		 
		 }
			
	if(Onar.nq == true)
	if(Servizio0.prima == false)
	{	
		// After the other side hits (colpita0 true), the player moves toward the ball; otherwise,
		// once this side has hit, it returns toward cube1.
		if(Interact.colpita1 == false && Interact.colpita0 == true)
		{
		GameObject.FindWithTag("Male00").animation.CrossFade("run");
		// Lerp moves a fraction of the gap each frame; with deltaTime 0.02, t = 0.036, so a
		// 10-unit gap in x closes by 0.36.
		float xx = Mathf.Lerp(transform.position.x, ball.transform.position.x, Time.deltaTime * 1.8f);
		Vector3 realPos1 = transform.position;
		realPos1.x = xx;
		transform.position = realPos1;
		// z follows far more slowly than x, with factor 0.1, so the player mostly slides sideways.
		float zz = Mathf.Lerp(transform.position.z, ball.transform.position.z, Time.deltaTime * 0.1f);
		Vector3 realPos = transform.position;
		realPos.z = zz;
		transform.position = realPos;
		}
		else
		if(Interact.colpita1 == true)
		{
		GameObject.FindWithTag("Male00").animation.CrossFade("run");
		float xx = Mathf.Lerp(transform.position.x, cube1.transform.position.x, Time.deltaTime * 0.7f);
		Vector3 realPos1 = transform.position;
		realPos1.x = xx;
		transform.position = realPos1;
		float zz = Mathf.Lerp(transform.position.z, cube1.transform.position.z, Time.deltaTime * 0.3f);
		Vector3 realPos = transform.position;
		realPos.z = zz;
		transform.position = realPos;
		}
	}
	
		
		// Holding the button starts one charge coroutine, which ends on release.
		if(Joystick1.pressed == true)
		{
			((CharacterController)GetComponent(typeof(CharacterController))).enabled = false;
				
			// The isCharging check keeps one charge coroutine running at a time; the coroutine
			// clears it on release.
			if(isCharging == false)
			StartCoroutine(CalculateChargePower());
			isCharging = true;
			tiro = true;
		}
		
		
		if(Joystick1.pressed == false && inTrigger == false && tirato == false)
		{
			((CharacterController)GetComponent(typeof(CharacterController))).enabled = true;
			
			tiro = false;
		}
		
		if(inTrigger == true)
		{
			if(JoystickCircle.outputXY.y < 0)
			{
			Effetto.effetto = 0.8f;
		    // Same spin table as the other side, but with negated forces; at 10 units from the net
		    // the down-stick shot gets shothigh 5.
		    shotforce = -9;
		    shothigh = (int)(0.5f*netcollider1);
			}
			
			if(netcollider1 > 7.5f && JoystickCircle.outputXY.y >= 0)
			{
			Effetto.effetto = 0.3f;
		    shotforce = -17;
		    shothigh = (int)(0.4f*netcollider1);
			}
			
			if(netcollider1 <= 7.5f && JoystickCircle.outputXY.y >= 0)
			{
			Effetto.effetto = 0.8f;
		    shotforce = -9;
		    shothigh = (int)(6.2f);
			}
		}

		
		
//SHOOT	INTERACT			
		
		
		  if(Joystick1.pressed && inTrigger && tiro && Interact.colpita1 == false && Interact.colpita0 == true)
			if(myTransform.position.z - ball.transform.position.z <= 0.5f)
			{
				// A hit needs the other side to have hit last and the ball no more than 0.5 units
				// ahead in z.
				ball.rigidbody.velocity = Vector3.zero;
				ball.rigidbody.useGravity = false;
				// The stick's x is negated so left and right map correctly for this side; a charge
				// of 3 with shotforce -17 gives a z speed of -17 - 4 - 6 = -27.
				ball.rigidbody.velocity = new Vector3(-JoystickCircle.outputXY.x * 5.5f, shothigh,  shotforce - 4 - chargeLevelPower * 2);
				ball.rigidbody.useGravity = true;
				
				audio.Play();
				
				if(Onv.nt)
				Handheld.Vibrate();
		
			AI.powerAI = 0; 
				
				tirato = true;
		
				Dentro0.rimbalzo = 0;
				Dentro1.rimbalzo = 0;
				DentroS.rimbalzo = 0;
				
				// Marks this side as the last hitter, which blocks a repeat hit and sends the
				// self-driven movement back toward cube1.
				Interact.colpita1 = true;
				Interact.colpita0 = false;
				
				Servizio0.lancio = false;
				
				StartCoroutine(wait());
			}
			
			
//SERVE	INTERACT	

		
		 if(Joystick1.pressed && inTrigger && tiro && Interact.colpita1 == false && Interact.colpita0 == false && Onas.nr == false)
			{	
				// The two serve branches differ only in the sideways factor: 9 here and 6 when
				// Onas.nr is true.
				GameObject.FindWithTag("Male00").animation.Play("serve2");
				
				ball.rigidbody.velocity = Vector3.zero;
				ball.rigidbody.useGravity = false;
				ball.rigidbody.velocity = new Vector3(-JoystickCircle.outputXY.x*9,3.5f,-25);
				ball.rigidbody.useGravity = true;
		
				audio.Play();
				
				if(Onv.nt)
				Handheld.Vibrate();
		
				Look.damping = 1.5f;
			
			    AI.powerAI = 0;
				
				tirato = true;
			
				Dentro0.rimbalzo = 0;
				Dentro1.rimbalzo = 0;
				DentroS.rimbalzo = 0;
				
				Interact.colpita1 = true;
				Interact.colpita0 = false;
				
				Servizio0.lancio = false;
				
				StartCoroutine(wait());
			}
			
		
//SERVE-S	INTERACT		 
		
		 if(Joystick1.pressed && inTrigger && tiro && Interact.colpita1 == false && Interact.colpita0 == false && Onas.nr == true)
			{	
				GameObject.FindWithTag("Male00").animation.Play("serve2");
				
				ball.rigidbody.velocity = Vector3.zero;
				ball.rigidbody.useGravity = false;
				ball.rigidbody.velocity = new Vector3(-JoystickCircle.outputXY.x*6,3.5f,-25);
				ball.rigidbody.useGravity = true;
		
				audio.Play();
				
				if(Onv.nt)
				Handheld.Vibrate();
		
				Look.damping = 1.5f;
			
			    AI.powerAI = 0;
				
				tirato = true;
			
				Dentro0.rimbalzo = 0;
				Dentro1.rimbalzo = 0;
				DentroS.rimbalzo = 0;
				
				Interact.colpita1 = true;
				Interact.colpita0 = false;
				
				Servizio0.lancio = false;
				
				StartCoroutine(wait());
			}

	}


	
	
	/// <summary>
	/// Same per-frame charge loop as the networked controller, but it watches Joystick1.
	/// </summary>
	IEnumerator CalculateChargePower()
	{
		while(Joystick1.pressed == true)
		{
			chargeLevelPower += Time.deltaTime * chargeSpeed; 
			
		 if(chargeLevelPower > 4)
		 chargeLevelPower = 4;
		 
		 if(chargeLevelPower < 2)
		 chargeLevelPower = 2;
		 
			yield return null;
		}
		
		
		chargeLevelPower = 0;
		isCharging = false;
	}
	
	
	
	/// <summary>
	/// After 0.6 seconds, turns movement back on, clears tirato and disables Servizio, which brings
	/// the animation block in Update back into play.
	/// </summary>
	IEnumerator wait()
        {
		yield return new WaitForSeconds(0.6f);
		
		((CharacterController)GetComponent(typeof(CharacterController))).enabled = true;
		tirato = false;
		
		((Servizio)GetComponent(typeof(Servizio))).enabled = false;
			
		}


}
