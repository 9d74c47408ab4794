/*
 * Menu arrow that, once tapped, fades out the Tour, Exhibition and Game textures along with itself
 * and then hands over to Menu1. The static fadingin flag links the touch check in Update to
 * select, which runs every frame but fades only while the flag is set.
 */
using UnityEngine;

public class Arrow1pl : MonoBehaviour {
private GUITexture gui;

    [System.NonSerialized]
    public static bool fadingin;
	// Use this for initialization
	public void Start () {
        	gui = (GUITexture) GetComponent(typeof(GUITexture));
	

	}
	
	// Update is called once per frame
	public void Update () {
	bool y= true;
	// select runs before the touch check, so a tap starts fading on the next frame.
	select();
     // Taps count only once the arrow is at least half visible and enabled, as on the other
     // arrows, and they register on touch Began.
     if (GameObject.Find("Arrow1pl").guiTexture.color.a>= 0.5f)
     
     {
 if(GameObject.Find("Arrow1pl").guiTexture.enabled==y){

     int count0 = Input.touchCount;
     if (count0 > 0) {
     for (int i = 0; i < Input.touchCount; i += 1) {
     
  Touch touch = Input.GetTouch(i);
     
 if ((touch.phase == TouchPhase.Began) && gameObject.guiTexture.HitTest(touch.position)) { 
    fadingin = true;
                }
            }
        }
     }
 }
 
	}
	 
	public virtual  void select() {
	bool qq = true;
                if (fadingin == qq) {
	                             
	int nr = 0;
	GUITexture guiT = guiTexture;
	Color c = guiT.color;
	c.b = nr;
    guiTexture.color = c;
	// Each texture loses half of deltaTime in alpha per frame, so from full opacity the fade takes
	// about two seconds; once the arrow drops below 0.5, new taps are ignored.
	float tr = GameObject.Find("Tour").guiTexture.color.a - Time.deltaTime/2;
	Color k = GameObject.Find("Tour").guiTexture.color;
	k.a = tr;
	GameObject.Find("Tour").guiTexture.color = k;
	float es = GameObject.Find("Exhibition").guiTexture.color.a - Time.deltaTime/2;
	Color g = GameObject.Find("Exhibition").guiTexture.color;
	g.a = es;
	GameObject.Find("Exhibition").guiTexture.color = g;
	float ga = GameObject.Find("Game").guiTexture.color.a - Time.deltaTime/2;
	Color h = GameObject.Find("Game").guiTexture.color;
	h.a = ga;
	GameObject.Find("Game").guiTexture.color = h;
	float a = GameObject.Find("Arrow1pl").guiTexture.color.a - Time.deltaTime/2;
	Color l = GameObject.Find("Arrow1pl").guiTexture.color;
	l.a = a;
	GameObject.Find("Arrow1pl").guiTexture.color = l;
	// At zero alpha all four textures are disabled, Menu1.fadingout is raised and fadingin
	// cleared, so this block runs once per fade.
	if(GameObject.Find("Arrow1pl").guiTexture.color.a<=0){
    GameObject.Find("Tour").guiTexture.enabled=false;
	GameObject.Find("Exhibition").guiTexture.enabled=false;
	GameObject.Find("Game").guiTexture.enabled=false;
	GameObject.Find("Arrow1pl").guiTexture.enabled=false;
	          Menu1.fadingout = true;
              fadingin = false;
     }
    }
}
}
