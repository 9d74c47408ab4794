using UnityEngine;

/// <summary>
/// Holds shared static flags only; no behaviour of its own.
/// </summary>
[System.Serializable]
public class Charge1Pk : MonoBehaviour
{
	public static bool stopanimation;
}
