/*
 * Fades a GUI step. A finished touch on it, while it is shown, fades the object named Step1 to
 * zero alpha, then hides it and raises Step2.fadingout. While Step1.fadingout is true, Step1 is
 * enabled again and brought back up to half alpha.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Step1 : MonoBehaviour
{
	[NonSerialized]
	public static bool fadingin;
	[NonSerialized]
	public static bool fadingout;
	UnityEngine.GUITexture gui;
	public Step1()
	{
	}

	static Step1()
	{
	}

	public virtual void Start()
	{
		gui = (UnityEngine.GUITexture)GetComponent(typeof(UnityEngine.GUITexture));
	}

	public virtual void Update()
	{
		var OK = true;
		select();
		// Touches count only when Step1 is enabled and at alpha 0.5 or more, so taps made during a
		// fade are ignored.
		if (GameObject.Find("Step1").guiTexture.color.a >= 0.5f && GameObject.Find("Step1").guiTexture.enabled == OK && Input.touchCount > 0)
		{
			int i = 0;
			for (; i < Input.touchCount; i++)
			{
				Touch t = Input.GetTouch(i);
				if (t.phase == TouchPhase.Ended && guiTexture.HitTest(t.position))
				{
					fadingin = true;
				}
			}
		}
	}

	public virtual void select()
	{
		var OK = true;
		if (fadingin == OK)
		{
			int pnt = 0;
			Color tempColor;
			tempColor = guiTexture.color;
			float _1;
			tempColor.b = _1 = pnt;
			Color _2;
			guiTexture.color = _2 = tempColor;
			// Alpha drops by half of deltaTime each frame, 0.5 per second, so from 0.5 it reaches
			// 0 in about one second; blue is held at 0 while it fades.
			float colorA = GameObject.Find("Step1").guiTexture.color.a - Time.deltaTime / 2;
			Color tempColor2;
			tempColor2 = GameObject.Find("Step1").guiTexture.color;
			float _3;
			tempColor2.a = _3 = colorA;
			Color _4;
			GameObject.Find("Step1").guiTexture.color = _4 = tempColor2;
			if (GameObject.Find("Step1").guiTexture.color.a <= 0)
			{
				GameObject.Find("Step1").guiTexture.enabled = false;
				Step2.fadingout = true;
				fadingin = false;
			}
		}

		if (fadingout == OK)
		{
			float pnt0 = 0.5f;
			Color tempColor0;
			tempColor0 = guiTexture.color;
			float _0;
			tempColor0.b = _0 = pnt0;
			Color _5;
			guiTexture.color = _5 = tempColor0;
			GameObject.Find("Step1").guiTexture.enabled = true;
			float colorA0 = GameObject.Find("Step1").guiTexture.color.a + Time.deltaTime / 2;
			Color tempColor3;
			tempColor3 = GameObject.Find("Step1").guiTexture.color;
			float _6;
			tempColor3.a = _6 = colorA0;
			Color _7;
			GameObject.Find("Step1").guiTexture.color = _7 = tempColor3;
			// Stops at 0.5, the level the touch test in Update waits for.
			if (GameObject.Find("Step1").guiTexture.color.a >= 0.5f)
			{
				fadingout = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
