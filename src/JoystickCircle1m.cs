using UnityEngine;

/// <summary>
/// The stick of the host's player, read by Charge1m; on the server it moves Player1m(Clone).
/// </summary>
public class JoystickCircle1m : JoystickCircle {
	
	public static new Vector2 outputXY;
	
	public override void Update () {
		outputXY = Stick();
		if (Network.isServer)
			Move(GameObject.FindWithTag("Player1m(Clone)"), outputXY);
	}
}
