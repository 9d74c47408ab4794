/*
 * Applies the same touch rule as Clay to set the clay surface. select() is a plain method, so on
 * the frame after a choice it tints the button, sets Connect.serverstart and clears fadingin,
 * which makes it act once per selection.
 */
using UnityEngine;

public class Clay1 : MonoBehaviour {

	private GUITexture gui;
	
	public static bool fadingin;
	
	// Use this for initialization
	public void Start ()
	{
            gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
		
	
	// Update is called once per frame
	public void Update (){	

	select();
		if (GameObject.Find("Clay").guiTexture.color.a >= 0.5f &&
		GameObject.Find("Clay").guiTexture.enabled == true &&
		Input.touchCount > 0)
		 {
           		  for (int i = 0; i < Input.touchCount; i++)
            		  {
              		  Touch t = Input.GetTouch(i);
  			
 			      if (t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position))
			      {
				Clay.clay = true;
				Grass.grass = false;
				Hardb.hardb = false;
				Hardg.hardg = false;
				fadingin = true;			
			      }
       			 }
  
    		}	
	}
	
	public void select(){
		bool fade = true;
		if (fadingin == fade) {	
			
			int startColor = 0;

			Color currentColor = guiTexture.color;
			currentColor.b = startColor;
			guiTexture.color = currentColor;

			Connect.serverstart = true;

			fadingin=false;	
		}
		
	}	
	
}
