using UnityEngine;

/// <summary>
/// Holds shared static flags only; no behaviour of its own.
/// </summary>
[System.Serializable]
public class Effetto1 : MonoBehaviour
{
	public static float effetto;
}
