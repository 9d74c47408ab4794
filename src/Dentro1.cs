using UnityEngine;

/// <summary>
/// The computer's half, where player 1's shots must land: two bounces here, or the net setting
/// rimbalzo to 2, give the point to player 1.
/// </summary>
[System.Serializable]
public class Dentro1 : MonoBehaviour
{
	public static int rimbalzo;
	public static int counter1;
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
			counter1++;
			StartCoroutine(Dentro0.nextpoint());
		}
	}
}
