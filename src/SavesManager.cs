/*
 * Reads a stored integer, returning the given default when the key is absent.
 */
using UnityEngine;

public class SavesManager {
	
	public static int GetInt(string key, int defaultValue) {
		return PlayerPrefs.GetInt(key, defaultValue);
	}
}
