/*
 * Hides the object named Sky when Tour.tour is 13.
 */
using UnityEngine;

[System.Serializable]
public class Sky : MonoBehaviour
{
	public virtual void Start()
	{
		if (Tour.tour == 13)
		{
			GameObject.Find("Sky").active = false;
		}
	}

	public virtual void Main()
	{
	}
}
