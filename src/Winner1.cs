using UnityEngine;

/// <summary>
/// On the scoreboard, enabled by Score when player 1, the person, has won. A tour win saves the next
/// round, so that the round screen plays it.
/// </summary>
[System.Serializable]
public class Winner1 : MonoBehaviour
{
	public void Start ()
	{
		// Start runs once, when Score first enables this.
		if (!Exhibition.exhibition)
			PlayerPrefs.SetInt("Round", Round.turno + 1);
	}

	void OnGUI ()
	{
		GUI.Label(new Rect(Screen.width / 2 - 100, Screen.height / 2 - 25, 200, 50), "You win");
	}
}
