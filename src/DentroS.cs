using UnityEngine;

/// <summary>
/// The service box. The first bounce of a serve ends the first-serve state, so that the computer
/// starts to chase (AI) and the auto-run starts (Charge1).
/// </summary>
[System.Serializable]
public class DentroS : MonoBehaviour
{
	public static int rimbalzo;
	public static bool entrata;

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Ball")
		{
			rimbalzo++;
			if (!entrata)
			{
				entrata = true;
				Servizio.prima = false;
				Servizio0.prima = false;
			}
		}
	}
}
