/*
 * Toggles the single-player camera between two setups each time a touch is released on this
 * texture. Start applies the initial setup, and the static cameraview holds the current choice.
 */
using UnityEngine;

public class Pause : MonoBehaviour {
	GUITexture gui;
	public static bool cameraview= true;
	
	// Use this for initialization
	public void Start () {
		gui = (GUITexture)GetComponent(typeof(GUITexture));
		Changecameraview();
	}
	
	// Update is called once per frame
	public void Update () {
		if (Input.touchCount > 0){
			   for(int i = 0; i < Input.touchCount; i++) {
			       Touch touch = Input.GetTouch(i);
			       // Each matching touch flips the flag, so two releases on it in the same frame
			       // cancel out.
			       if(touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position)){
					   if(cameraview==true){
					   		cameraview = false;
					   }
					   else{
					   		cameraview = true;
					   }
			       	Changecameraview();
				   }
			   }
		}
	
	}
	public void Changecameraview(){
		// Enables Look and sets the camera at local height 0.6, pitched about 11.93 degrees. The
		// three tagged models go to layer 1.
		if(cameraview==true){
			var refcamera1 = GameObject.FindWithTag("Player1").GetComponent<Look>();
			refcamera1.enabled=true;
			GameObject.FindWithTag("MainCamera").transform.localPosition = new Vector3(0,0.6f,0);
			GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(11.93417f,0,0);
			GameObject.FindWithTag("Male00").layer = 1;
			GameObject.FindWithTag("polysurface").layer = 1;
			GameObject.FindWithTag("vincent").layer = 1;
	
		}
		// Disables Look and turns Player1 to yaw 180. Places the camera 3 up and 4.1 back, pitched
		// 20 degrees, and puts the models on layer 0.
		if(cameraview==false){
			var refcamera2 = GameObject.FindWithTag("Player1").GetComponent<Look>();
			refcamera2.enabled=false;
			GameObject.FindWithTag("Player1").transform.localRotation = Quaternion.Euler(0,180,0);
			GameObject.FindWithTag("MainCamera").transform.localPosition = new Vector3(0,3,-4.1f);
			GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(20,0,0);
			GameObject.FindWithTag("Male00").layer = 0;
			GameObject.FindWithTag("polysurface").layer = 0;
			GameObject.FindWithTag("vincent").layer = 0;
	
		}
	}
}
