using UnityEngine;

/// <summary>
/// Holds shared static flags only; no behaviour of its own.
/// </summary>
[System.Serializable]
public class Joystick0pPk : MonoBehaviour
{
	public static bool pressed;
}
