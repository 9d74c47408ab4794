using UnityEngine;

/// <summary>
/// On the ball: the topspin that the shot code chooses (0.8 soft and dipping, 0.3 flat) pulls the
/// ball down while its gravity is on. The other statics are the rally flags of the two-player game.
/// </summary>
[System.Serializable]
public class Effetto : MonoBehaviour
{
	public static float effetto;
	public static bool colpita0;
	public static bool colpita1;
	public static int posball;

	public void Awake ()
	{
		// The networked ball is spawned once a match and lives through the serve scenes, as the
		// players do.
		if (Network.isServer || Network.isClient)
			DontDestroyOnLoad(this);
	}

	public void Update ()
	{
		// A downward force of effetto times gravity, on top of gravity itself.
		if (rigidbody.useGravity)
			rigidbody.AddForce(new Vector3(0, -9.81f * effetto, 0));
	}
}
