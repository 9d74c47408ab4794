using UnityEngine;

/// <summary>
/// Holds shared static flags only; no behaviour of its own.
/// </summary>
[System.Serializable]
public class Charge0 : MonoBehaviour
{
	public static bool stopanimation;
	public static bool charged;
}
