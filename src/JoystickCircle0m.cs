using UnityEngine;

/// <summary>
/// The stick of the joining player, read by Charge0m; on a client it moves Player0m(Clone).
/// </summary>
public class JoystickCircle0m : JoystickCircle {
	
	public static new Vector2 outputXY;
	
	public override void Update () {
		outputXY = Stick();
		if (Network.isClient)
			Move(GameObject.FindWithTag("Player0m(Clone)"), outputXY);
	}
}
