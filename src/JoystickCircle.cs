using UnityEngine;

/// <summary>
/// The movement stick on the "SingleJoystick" texture. outputXY is the held touch's offset from the
/// texture's centre over half its width, cut to length 1, and (0, 0) when no touch holds it. The
/// Charge scripts read it for the run, the aim (x) and the shot (y); the stick also moves its player
/// sideways while the player's controller is enabled.
/// </summary>
public class JoystickCircle : MonoBehaviour {
	
	public static Vector2 outputXY;
	public float speed = 6;
	
	public virtual void Update () {
		outputXY = Stick();
		Move(GameObject.FindWithTag("Player1"), outputXY);
	}
	
	protected Vector2 Stick () {
		Rect area = guiTexture.pixelInset;
		Vector2 output = Vector2.zero;
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (touch.phase != TouchPhase.Ended && guiTexture.HitTest(touch.position))
				output = Vector2.ClampMagnitude((touch.position - area.center) * (2 / area.width), 1);
		}
		return output;
	}
	
	/// <summary>
	/// The Charge scripts switch the controller off while a shot is charged.
	/// </summary>
	protected void Move (GameObject player, Vector2 xy) {
		if (player == null) return;
		CharacterController character = (CharacterController)player.GetComponent(typeof(CharacterController));
		if (character.enabled)
			character.Move(player.transform.TransformDirection(new Vector3(xy.x, 0, 0)) * speed * Time.deltaTime);
	}
}
