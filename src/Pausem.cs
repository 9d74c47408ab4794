/*
 * Networked counterpart of Pause. Each touch released on this texture flips its own static
 * cameraview, and Changecameraview reapplies it; Start applies the initial value. Which player,
 * camera and models are changed depends on the network role. A server uses Player1m(Clone) and the
 * tags ending in 1. A client uses Player0m(Clone), the tags ending in 0, and the model tag Male00.
 */
using UnityEngine;

public class Pausem : MonoBehaviour {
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
	/// <summary>
	/// If the peer is neither server nor client, for instance not yet connected when Start runs,
	/// neither branch matches and nothing changes.
	/// </summary>
	public void Changecameraview(){
		if(cameraview==true){
			if(Network.isServer){
				// The lookup is by tag, so (Clone) is part of the tag string here, not the object
				// name.
				var refcamera1 = GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>();
				refcamera1.enabled=true;
				GameObject.FindWithTag("maincamera1").transform.localPosition = new Vector3(0,0.6f,0);
				GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(11.93417f,0,0);
				GameObject.FindWithTag("Male01").layer = 1;
				GameObject.FindWithTag("polysurface1").layer = 1;
				GameObject.FindWithTag("vincent1").layer = 1;
			}
			if(Network.isClient){
				var refcamera0 = GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>();
				refcamera0.enabled=true;
				GameObject.FindWithTag("maincamera0").transform.localPosition = new Vector3(0,0.6f,0);
				GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(11.93417f,0,0);
				GameObject.FindWithTag("Male00").layer = 1;
				GameObject.FindWithTag("polysurface0").layer = 1;
				GameObject.FindWithTag("vincent0").layer = 1;
			}
		}
		// Both roles disable Lookmulti and place the camera at local (0, 3, -4.2), pitched 20
		// degrees. Only the player yaw differs: 180 on the server and 0 on the client.
		if(cameraview==false){
			if(Network.isServer){
				var refcamera3 = GameObject.FindWithTag("Player1m(Clone)").GetComponent<Lookmulti>();
				refcamera3.enabled=false;
				GameObject.FindWithTag("Player1m(Clone)").transform.localRotation = Quaternion.Euler(0,180,0);
				GameObject.FindWithTag("maincamera1").transform.localPosition = new Vector3(0,3,-4.2f);
				GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(20,0,0);
				GameObject.FindWithTag("Male01").layer = 0;
				GameObject.FindWithTag("polysurface1").layer = 0;
				GameObject.FindWithTag("vincent1").layer = 0;
			}
			if(Network.isClient){
				var refcamera4 = GameObject.FindWithTag("Player0m(Clone)").GetComponent<Lookmulti>();
				refcamera4.enabled=false;
				GameObject.FindWithTag("Player0m(Clone)").transform.localRotation = Quaternion.Euler(0,0,0);
				GameObject.FindWithTag("maincamera0").transform.localPosition = new Vector3(0,3,-4.2f);
				GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(20,0,0);
				GameObject.FindWithTag("Male00").layer = 0;
				GameObject.FindWithTag("polysurface0").layer = 0;
				GameObject.FindWithTag("vincent0").layer = 0;
			}
		}
	}
}
