// Stand-in for the share service's SDK (no network): it prints the text and keeps the last one.
using UnityEngine;

public static class EasySDK
{
	public static string lastShared;

	public static void CallShare(string text)
	{
		Debug.Log("share: " + text);
		lastShared = text;
	}
}
