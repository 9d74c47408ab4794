using UnityEngine;

/// <summary>
/// Holds shared static flags only; no behaviour of its own.
/// </summary>
[System.Serializable]
public class Sgrasp0Pk : MonoBehaviour
{
	public static bool grasped;
	public static int point;
}
