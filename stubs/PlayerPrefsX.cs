// A working replacement for the PlayerPrefsX helper: an int array kept in PlayerPrefs as text.
using System;
using UnityEngine;

public class PlayerPrefsX {

	public static void SetIntArray (string key, int[] values) {
		PlayerPrefs.SetString(key, string.Join(",", values));
	}

	// An empty array for a key never set.
	public static int[] GetIntArray (string key) {
		var text = PlayerPrefs.GetString(key);
		return text == "" ? new int[0] : Array.ConvertAll(text.Split(','), int.Parse);
	}
}
