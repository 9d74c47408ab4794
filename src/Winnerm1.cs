using UnityEngine;

/// <summary>
/// On the scoreboard, enabled by Scorem when the host's player has won; the ball's loadlevel then
/// takes this peer back to the connection screen.
/// </summary>
public class Winnerm1 : MonoBehaviour {
	
	public void Start () {
		// Start runs once, when Scorem first enables this.
		Interactm ball = (Interactm)GameObject.FindWithTag("Ball(Clone)").GetComponent(typeof(Interactm));
		ball.StartCoroutine(ball.loadlevel());
	}
	
	void OnGUI () {
		GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 25, 200, 50), "Host wins");
	}
}
