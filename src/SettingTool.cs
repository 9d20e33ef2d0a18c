/*
 * Static wrappers over Unity PlayerPrefs. Save picks the int, float or string setter based on the
 * value's runtime type. The reads return the caller's default for an empty key, or for a missing
 * key with a logged warning. Delete and has-key return false for empty keys.
 */
using System;

using UnityEngine;

/// <summary>
/// 存储
/// </summary>
public class SettingTool
{
	public static bool save(string key, System.Object value)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}

		// A uint above int.MaxValue makes Convert.ToInt32 throw OverflowException.
		if (value is int || value is uint)
		{
			PlayerPrefs.SetInt(key, System.Convert.ToInt32(value));
		}
		else if (value is float)
		{
			PlayerPrefs.SetFloat(key, System.Convert.ToSingle(value));
		}
		else
		{
			// Other types, such as double or bool, are stored as text and must be read back with
			// readString; a null value is stored as an empty string.
			PlayerPrefs.SetString(key, System.Convert.ToString(value));
		}

		return true;
	}

	public static int readInt(string key, int defaultVlue = 0)
	{
		if (string.IsNullOrEmpty(key))
		{
			return defaultVlue;
		}
		// A missing key warns and returns the default, while an empty key returns the default
		// silently.
		if (!PlayerPrefs.HasKey(key))
		{
			Debug.LogWarning(string.Format("key {0} no existe!", key));
			return defaultVlue;
		}

		return (int)PlayerPrefs.GetInt(key, defaultVlue);
	}

	public static float readFloat(string key, float defaultVlue = 0f)
	{
		if (string.IsNullOrEmpty(key))
		{
			return defaultVlue;
		}
		if (!PlayerPrefs.HasKey(key))
		{
			Debug.LogWarning(string.Format("key {0} no existe!", key));
			return defaultVlue;
		}

		return (float)PlayerPrefs.GetFloat(key, defaultVlue);
	}

	public static string readString(string key, string defaultVlue = "")
	{
		if (string.IsNullOrEmpty(key))
		{
			return defaultVlue;
		}
		if (!PlayerPrefs.HasKey(key))
		{
			Debug.LogWarning(string.Format("key {0} no existe!", key));
			return defaultVlue;
		}

		return PlayerPrefs.GetString(key, defaultVlue);
	}


	public static bool deleteKey(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		// Returns true only when a stored key was actually removed.
		if (PlayerPrefs.HasKey(key))
		{
			PlayerPrefs.DeleteKey(key);
			return true;
		}
		return false;
	}

	public static bool hasKey(string key)
	{
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}
		return PlayerPrefs.HasKey(key);
	}

	/// <summary>
	/// 清除所有健值对
	/// </summary>
	public static void clear()
	{
		// Removes every PlayerPrefs key, including ones not written through this class.
		PlayerPrefs.DeleteAll(); // 清除所有健值对
	}
}
