/*
 * When Tour.tour is 13, swaps this renderer's texture for the "rails" resource.
 */
using UnityEngine;

[System.Serializable]
public class Stadium2 : MonoBehaviour
{
	public virtual void Start()
	{
		if (Tour.tour == 13)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("rails");
		}
	}

	public virtual void Main()
	{
	}
}
