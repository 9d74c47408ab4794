/*
 * Drives the computer-controlled player: it chases the ball, plays run, idle and swing clips, and
 * sends the ball back when it is inside this object's trigger. Turn-taking lives in static flags
 * on Interact, Servizio0, Dentro1 and Round, which Update reads and the hit methods write. While
 * Interact.colpita1 is set the player chases target; after a hit sets colpita0 it eases toward
 * cube instead. The scene name and Servizio0.lancio pick which hit method runs.
 */
using UnityEngine;


public class AI : MonoBehaviour {

	Vector3 velocity;
    public int rotationSpeed;
    [System.NonSerialized]
    public static bool inTrigger;
    Transform myTransform;
	[System.NonSerialized]
	public static int powerAI;
	/// <summary>
	/// Starts true so the return-to-cube branch stays off until the chase branch has run once and
	/// cleared it.
	/// </summary>
	public bool risposta = true;
	public bool forehand;
	public bool backhand;
	public bool prepare;
	public GameObject target;
	public GameObject Male01;
	public GameObject cube;

	public void OnTriggerEnter (Collider other) {
		if (other.tag == "Ball")
            inTrigger = true;
	}
	 public void OnTriggerExit(Collider other) {
        if (other.tag == "Ball")
            inTrigger = false;
    }

	public void Start () { 
	myTransform = transform;
	// Layer 1 lets the four swing clips override run and idle, which stay on the default layer 0.
	Male01.animation["forehand1"].layer = 1;
	Male01.animation["backhand1"].layer = 1;
	Male01.animation["forehand2"].layer = 1;
	Male01.animation["backhand2"].layer = 1;
	}

	public void Update () {
	bool sr= true;
    float a = Vector3.Distance(target.transform.position, transform.position);
    
    // Chase speed grows with Round.turno: Lerp moves deltaTime*rate of the remaining x gap per
    // frame, so at 60 fps rate 1.8 closes about 3% per frame against about 1.7% at rate 1. Depth
    // is chased only once Dentro1.rimbalzo is 1.
    if (Interact.colpita0 == false && Interact.colpita1 == sr && !Servizio.prima) {
	if(Round.turno == 1){ Vector3 pos = myTransform.position; pos.x = Mathf.Lerp(pos.x,  target.transform.position.x, Time.deltaTime* 1); myTransform.position = pos;}
	if(Round.turno == 2){ Vector3 pos = myTransform.position; pos.x = Mathf.Lerp(pos.x,  target.transform.position.x, Time.deltaTime* 1.2f); myTransform.position = pos;}
	if(Round.turno == 3){ Vector3 pos = myTransform.position; pos.x = Mathf.Lerp(pos.x,  target.transform.position.x, Time.deltaTime* 1.4f); myTransform.position = pos;}
	if(Round.turno == 4){ Vector3 pos = myTransform.position; pos.x = Mathf.Lerp(pos.x,  target.transform.position.x, Time.deltaTime* 1.6f); myTransform.position = pos;}
	if(Round.turno == 5){ Vector3 pos = myTransform.position; pos.x = Mathf.Lerp(pos.x,  target.transform.position.x, Time.deltaTime* 1.8f); myTransform.position = pos;}
	if(Dentro1.rimbalzo == 1){ Vector3 pos = myTransform.position; pos.z = Mathf.Lerp(pos.z,  target.transform.position.z, Time.deltaTime* 1.5f); myTransform.position = pos;}
	risposta = false;
	}
	else if(Interact.colpita0 == sr && risposta == false){
	Vector3 pos = myTransform.position;
	pos.x = Mathf.Lerp(pos.x, cube.transform.position.x, Time.deltaTime);
	myTransform.position = pos;
	pos = myTransform.position;
    pos.z = Mathf.Lerp(pos.z, cube.transform.position.z, Time.deltaTime);
	myTransform.position = pos;
	}
	// tiro1 and tiro2 run only with Servizio0.lancio set in the two 0p scenes; with lancio clear,
	// any of the four listed scenes calls tiro.
	if (inTrigger == true && Servizio0.lancio == sr && Application.loadedLevelName == "Tennis Single Serve0p") tiro1();
	if (inTrigger == true && Servizio0.lancio == sr && Application.loadedLevelName == "Tennis Single Serve0ps") tiro2();
	if (inTrigger == true && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve1p") tiro();
	if (inTrigger == true && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve1ps") tiro();
	if (inTrigger == true && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve0p") tiro();
	if (inTrigger == true && Servizio0.lancio == false && Application.loadedLevelName == "Tennis Single Serve0ps") tiro();
	if (Interact.colpita1 == sr){((SphereCollider)GetComponent(typeof(SphereCollider))).radius=1.5f;} 
	if (Interact.colpita1 == sr && Servizio0.lancio == false){ Male01.animation.CrossFade ("run");}
	if (Interact.colpita1 == false && Servizio0.lancio == false){Male01.animation.CrossFade ("idle");}
	// A forehand set here blocks the backhand check below in the same frame; the flags carry
	// across frames only while Interact.colpita1 is clear, since the reset at the end of Update
	// runs whenever it is set.
	if (Servizio0.lancio == false && Dentro1.rimbalzo == 1 && backhand == false) if(target.transform.position.x < transform.position.x){ forehand = true;Male01.animation.CrossFade ("forehand1");}
	if (Servizio0.lancio == false && Dentro1.rimbalzo == 1) if(target.transform.position.x > transform.position.x && forehand == false) {backhand = true;Male01.animation.CrossFade ("backhand1");}
	if (Servizio0.lancio == false && a<3 && forehand == sr) Male01.animation.CrossFade ("forehand2");
	if (Servizio0.lancio == false && a<3&& backhand == sr) Male01.animation.CrossFade ("backhand2");
	if (Interact.colpita1 == sr){ forehand = false; backhand = false;}
}
	
 	  /// <summary>
 	  /// Relaunches the ball by Round.turno. At turno 1 with x = 1944: vx = (1945-1944)*2 plus an
 	  /// integer from -2 to 1, vy = 5.2, vz = 19 plus 2 or 3, as integer Random.Range excludes its
 	  /// maximum. If turno is outside 1 to 5, the ball keeps zero velocity.
 	  /// </summary>
 	  public void tiro(){
      target.rigidbody.velocity = Vector3.zero;
	  target.rigidbody.useGravity = false;
	  if(Round.turno == 1){
	  Effetto.effetto = Random.Range(0.2f,0.4f);
      powerAI = Random.Range(2,4);
      target.rigidbody.velocity = new Vector3((1945 - transform.position.x)*2+Random.Range(-2,2), 5.2f, 19+powerAI);
	  }
	   if(Round.turno == 2){
	  Effetto.effetto = Random.Range(0.2f,0.4f);
      powerAI = Random.Range(3,5);
      target.rigidbody.velocity = new Vector3((1945 - transform.position.x)*2+Random.Range(-3,3), 5.2f, 19+powerAI);
	  }
	   if(Round.turno == 3){
	   Effetto.effetto = Random.Range(0.2f,0.4f);
       powerAI = Random.Range(4,6);
       target.rigidbody.velocity = new Vector3((1945 - transform.position.x)*2+Random.Range(-3.5f,3.5f),5, 19+powerAI);
	  }
	   if(Round.turno == 4){
	   Effetto.effetto = Random.Range(0.2f,0.4f);
       // Truncating a float from 3.5 to 5.5 gives 3, 4 or 5.
       powerAI = (int)Random.Range(3.5f,5.5f);
       target.rigidbody.velocity = new Vector3((1945 - transform.position.x)*2+Random.Range(-4,4),5, 19+powerAI);
	  }
	   if(Round.turno == 5){
	   Effetto.effetto = Random.Range(0.2f,0.4f);
       powerAI = Random.Range(4,6);
       target.rigidbody.velocity = new Vector3((1945 - transform.position.x)*2+Random.Range(-4,4), 5, 19+powerAI);
	  }

      target.rigidbody.useGravity = true;
      audio.Play();
	  // Clearing the bounce counters and swapping colpita1 for colpita0 hands the rally over and
	  // switches Update from chasing to returning toward cube.
	  Dentro0.rimbalzo = 0;
      Dentro1.rimbalzo = 0;
      DentroS.rimbalzo = 0;
      Interact.colpita1 = false; 
      Interact.colpita0 = true;
      Servizio0.serve = false;
	  Servizio0.lancio = false;
	  }
	 /// <summary>
	 /// Same hand-over as tiro with a fixed, flatter, faster shot; Random.Range(-6,0) shifts vx by
	 /// -6 to -1, while tiro2 uses 0 to 5. Neither clears Servizio0.lancio.
	 /// </summary>
	 public void tiro1(){
	  Effetto.effetto = 0.8f;
      target.rigidbody.velocity = Vector3.zero;
	  target.rigidbody.useGravity = false;
      target.rigidbody.velocity = new Vector3((1945 - transform.position.x)*2+Random.Range(-6,0), 2.5f, 25);
	  target.rigidbody.useGravity = true;
      audio.Play();
	  Dentro0.rimbalzo = 0;
      Dentro1.rimbalzo = 0;
      DentroS.rimbalzo = 0;
      Interact.colpita1 = false; 
      Interact.colpita0 = true;
      Servizio0.serve = false;
	  }
	  public void tiro2(){
	  Effetto.effetto = 0.8f;
      target.rigidbody.velocity = Vector3.zero;
	  target.rigidbody.useGravity = false;
      target.rigidbody.velocity = new Vector3((1945 - transform.position.x)*2+Random.Range(0,6), 2.5f, 25);
	  target.rigidbody.useGravity = true;
      audio.Play();
	  Dentro0.rimbalzo = 0;
      Dentro1.rimbalzo = 0;
      DentroS.rimbalzo = 0;
      Interact.colpita1 = false; 
      Interact.colpita0 = true;
      Servizio0.serve = false;
	  }
}
