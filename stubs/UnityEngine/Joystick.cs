// Stand-in for the engine's mobile sample stick, not that sample: a MonoBehaviour on a GUITexture
// with only the position that the game reads.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	/// <summary>Each axis from -1 to 1, the held touch's offset from the texture's centre; zero when released.</summary>
	public Vector2 position;

	public void Update()
	{
		position = Vector2.zero;
		Rect area = guiTexture.pixelInset;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Touch touch = Input.GetTouch(i);
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && guiTexture.HitTest(touch.position))
				position = new Vector2(Mathf.Clamp((touch.position.x - area.center.x) / (area.width / 2), -1, 1),
					Mathf.Clamp((touch.position.y - area.center.y) / (area.height / 2), -1, 1));
		}
	}
}
