using UnityEngine;

/// <summary>
/// Holds shared static flags only; no behaviour of its own.
/// </summary>
[System.Serializable]
public class resett0 : MonoBehaviour
{
	public static bool reset0;
}
