/*
 * Fades in the Tour, Arrow1pl, Exhibition and Game textures while the static fadingout flag is
 * set. Each frame it enables them and raises each one's alpha by half the frame time, then clears
 * the flag once Tour reaches 0.5.
 */
using UnityEngine;

public class Newgame : MonoBehaviour {
	
	private GUITexture gui;
	public static bool fadingout=false;
	
	// Use this for initialization
	void Start () {
		gui = (GUITexture) this.GetComponent(typeof(GUITexture));
	}
	
	// Update is called once per frame
	void Update () {
		// select runs every frame but changes nothing unless fadingout is true.
		select();
	}
	
	public void select () {
			bool buo = true;
		if ( fadingout == buo) {
			GameObject.Find("Tour").guiTexture.enabled = true;
			GameObject.Find("Arrow1pl").guiTexture.enabled = true;
			GameObject.Find("Exhibition").guiTexture.enabled = true;
			GameObject.Find("Game").guiTexture.enabled = true;
			// Adding Time.deltaTime/2 raises alpha by 0.5 per second. From 0, the textures reach
			// 0.5 in about one second whatever the frame rate.
			var alpha1 =  GameObject.Find("Tour").guiTexture.color.a + Time.deltaTime/2;
			var col1 = GameObject.Find("Tour").guiTexture.color;
			col1.a = alpha1;	
			GameObject.Find("Tour").guiTexture.color = col1;
			var alpha2 =  GameObject.Find("Arrow1pl").guiTexture.color.a + Time.deltaTime/2;
			var col2 = GameObject.Find("Arrow1pl").guiTexture.color;
			col2.a = alpha2;	
			GameObject.Find("Arrow1pl").guiTexture.color = col2;
			var alpha3 =  GameObject.Find("Exhibition").guiTexture.color.a + Time.deltaTime/2;
			var col3 = GameObject.Find("Exhibition").guiTexture.color;
			col3.a = alpha3;	
			GameObject.Find("Exhibition").guiTexture.color = col3;
			var alpha4 =  GameObject.Find("Game").guiTexture.color.a + Time.deltaTime/2;
			var col4 = GameObject.Find("Game").guiTexture.color;
			col4.a = alpha4;	
			GameObject.Find("Game").guiTexture.color = col4;
			// Only Tour's alpha ends the fade. The other textures rise by the same step, so they
			// finish level with Tour only if they started level with it.
			if(GameObject.Find("Tour").guiTexture.color.a >= 0.5f) fadingout = false;	
		}
	}
}
