using UnityEngine;

/// <summary>
/// On the scoreboard, enabled by Scorem when the joining player has won; the ball's loadlevel then
/// takes this peer back to the connection screen.
/// </summary>
public class Winnerm0 : MonoBehaviour {
	
	public void Start () {
		Interactm ball = (Interactm)GameObject.FindWithTag("Ball(Clone)").GetComponent(typeof(Interactm));
		ball.StartCoroutine(ball.loadlevel());
	}
	
	void OnGUI () {
		GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 25, 200, 50), "Guest wins");
	}
}
