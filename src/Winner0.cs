using UnityEngine;

/// <summary>
/// On the scoreboard, enabled by Score when player 0, the computer, has won.
/// </summary>
[System.Serializable]
public class Winner0 : MonoBehaviour
{
	void OnGUI ()
	{
		GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 25, 200, 50), "You lose");
	}
}
