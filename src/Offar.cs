using UnityEngine;

/// <summary>
/// Off toggle paired with Onar. nm true tints this button as selected (blue 0) and clears Onar.nq.
/// </summary>
public class Offar : MonoBehaviour {
	
	private GUITexture gui;
	
	/// <summary>
	/// Static and true by default, so Off starts selected.
	/// </summary>
	public static bool nm = true;
		
	// Use this for initialization
	void Start () {
		gui = (GUITexture) this.GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	void Update () {
		bool buo = true;	
		if( nm == buo){
			var alpha = 0;
			var colb =  guiTexture.color;
			colb.b = alpha;
			guiTexture.color = colb;
		}
		if( nm != buo){
			var alpha = 0.5f;
			var colb =  guiTexture.color;
			colb.b = alpha;
			guiTexture.color = colb;
		}
	// Reacts on touch Ended rather than Began, so a press is confirmed on release.
	if(GameObject.Find("Offar").guiTexture.enabled == buo){
			 if(Input.touchCount > 0){
			    // Check every touch
			    for(var i=0; i < Input.touchCount; ++i) 
			    {
					var touch = Input.GetTouch(i);
			    	// If the touch has ended on this texture, then...
					if (touch.phase == TouchPhase.Ended && gui.HitTest(touch.position)){
			        	nm = true;
						Onar.nq = false;
					}
			    }
			}
		}
	}
}
