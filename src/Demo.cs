/*
 * Waits five seconds, opens a web page in the browser, then loads Tennis Menu.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Demo : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(5);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.domainname.fptennis&feature=more_from_developer#?t=W251bGwsMSwxLDEwMiwiY29tLmRvbWFpbm5hbWUuZnB0ZW5uaXMiXQ..");
		Application.LoadLevel("Tennis Menu");
	}
}
