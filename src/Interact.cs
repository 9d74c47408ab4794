/*
 * Holds two static flags shared across scripts; nothing here sets them.
 */
using UnityEngine;

[System.Serializable]
public class Interact : MonoBehaviour
{
	public static bool colpita0;
	public static bool colpita1;

	public void Main ()
	{
	}
}
