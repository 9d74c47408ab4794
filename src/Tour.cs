using UnityEngine;

/// <summary>
/// The tournament being played, read by Stadium, Stadium1, Stadium2 and Sky.
/// </summary>
[System.Serializable]
public class Tour : MonoBehaviour
{
	public static int tour = 1;

	public void Awake ()
	{
		// With no saved key tour keeps its current value, as Round does with "Round".
		if (PlayerPrefs.HasKey("Tour"))
			tour = PlayerPrefs.GetInt("Tour");
	}
}
