/*
 * When the scene starts, sets this renderer's main texture from Resources according to Tour.tour.
 * Values 1 to 13 each load a named texture, and any other value keeps the current one.
 */
using UnityEngine;

[System.Serializable]
public class Stadium : MonoBehaviour
{
	public virtual void Start()
	{
		// Several tours share a texture: 1, 9 and 10 load "australia", and 2 and 7 load "indian
		// wells".
		if (Tour.tour == 1)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("australia");
		}

		if (Tour.tour == 2)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("indian wells");
		}

		if (Tour.tour == 3)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("miami");
		}

		if (Tour.tour == 4)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("montecarlo");
		}

		if (Tour.tour == 5)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("madrid");
		}

		if (Tour.tour == 6)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("rome");
		}

		if (Tour.tour == 7)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("indian wells");
		}

		if (Tour.tour == 8)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("london");
		}

		if (Tour.tour == 9)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("australia");
		}

		if (Tour.tour == 10)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("australia");
		}

		if (Tour.tour == 11)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("new york");
		}

		if (Tour.tour == 12)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("paris bercy");
		}

		if (Tour.tour == 13)
		{
			renderer.material.mainTexture = (Texture)Resources.Load("masters");
		}
	}

	public virtual void Main()
	{
	}
}
