using UnityEngine;

/// <summary>
/// Holds shared static flags only; no behaviour of its own.
/// </summary>
[System.Serializable]
public class Sscorrimento0p : MonoBehaviour
{
	public static bool corredx;
	public static bool corresx;
	public static float conta1;
}
