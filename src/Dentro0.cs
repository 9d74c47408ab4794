using UnityEngine;
using System.Collections;

/// <summary>
/// The person's half: two bounces here, or the net setting rimbalzo to 2, give the point to player 0
/// (the computer).
/// </summary>
[System.Serializable]
public class Dentro0 : MonoBehaviour
{
	public static int rimbalzo;
	public static int counter0;
	// Set once the point is given; the next serve scene brings a new zone.
	bool given;

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Ball")
			rimbalzo++;
	}

	void Update ()
	{
		if (rimbalzo >= 2 && !given)
		{
			given = true;
			counter0++;
			StartCoroutine(nextpoint());
		}
	}

	/// <summary>
	/// The next point, for both zones: after 2 s, so that Score has counted the point and turned the
	/// serve, the rally state goes back as for a new match and the next serve scene loads, unless the
	/// match is over. The deuce side serves when the points of the game add up to an even number.
	/// </summary>
	public static IEnumerator nextpoint ()
	{
		yield return new WaitForSeconds(2);
		GameObject scoreboard = GameObject.Find("Scoreboard");
		if (((Winner0)scoreboard.GetComponent(typeof(Winner0))).enabled || ((Winner1)scoreboard.GetComponent(typeof(Winner1))).enabled)
			yield break;
		Interact.colpita0 = false;
		Interact.colpita1 = false;
		Servizio.serve = true;
		Servizio0.serve = true;
		Servizio.prima = true;
		Servizio0.prima = true;
		Dentro0.rimbalzo = 0;
		Dentro1.rimbalzo = 0;
		DentroS.rimbalzo = 0;
		DentroS.entrata = false;
		bool even = (Dentro0.counter0 + Dentro1.counter1) % 2 == 0;
		if (Score.onservice)
			Application.LoadLevel(even ? "Tennis Single Serve1p" : "Tennis Single Serve1ps");
		else
			Application.LoadLevel(even ? "Tennis Single Serve0p" : "Tennis Single Serve0ps");
	}
}
