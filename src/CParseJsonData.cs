/*
 * Static extension helpers over LitJson.JsonData that turn a JSON string into a tree and read
 * child values by key, returning null, an empty string or zero instead of failing when the source
 * or key is missing. Every keyed read first checks Contains and only then indexes, so an absent
 * key takes the fallback path rather than the indexer. The numeric readers use the node's typed
 * value when it already holds the matching kind, and otherwise parse its text form. The
 * bool-returning getJsonData overloads report success, so callers can tell a real zero or empty
 * value from a missing one.
 */
using UnityEngine;
using System.Collections;

public static class CParseJsonData
{
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static LitJson.JsonData ToJsonData(this string data)
	{
		LitJson.JsonData json = null;
		if (!StringTools.IsNullOrEmpty(data))
		{
			// A parse failure is logged and swallowed, so callers receive null both for empty
			// input and for malformed JSON.
			try
			{
				json = LitJson.JsonMapper.ToObject(data);
			}
			catch (System.Exception ex)
			{
				QWDebug.AddError("ToJsonData error:" + ex.Message);
			}
		}
		return json;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static bool Contains(this LitJson.JsonData obj, string key)
	{
		if (obj == null || string.IsNullOrEmpty(key))
		{
			return false;
		}
		// Casting to IDictionary reaches JsonData's key lookup, which tests key presence without
		// reading the value.
		return ((IDictionary)obj).Contains(key);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static LitJson.JsonData GetJsonData(this LitJson.JsonData obj, string key)
	{
		LitJson.JsonData value = null;
		if (obj == null || string.IsNullOrEmpty(key))
		{
			return value;
		}
		// Checking first means a missing key yields null here, never an indexer lookup on an
		// absent member.
		if (Contains(obj, key))
		{
			value = obj[key];
		}
		return value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static string GetString(this LitJson.JsonData obj, string key)
	{
		if (obj.IsNullOrDestroyed())
		{
			return string.Empty;
		}
		var value = string.Empty;
		LitJson.JsonData json = obj.GetJsonData(key);
		if (json == null)
		{
			return value;
		}

		// ToString gives the node's plain text, so a number 5 becomes "5" and a nested object
		// becomes its text form.
		value = json.ToString();
		return value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static int GetInt(this LitJson.JsonData obj, string key)
	{
		var value = 0;
		if (obj.IsNullOrDestroyed())
		{
			return value;
		}
		LitJson.JsonData json = obj.GetJsonData(key);
		if (json == null)
		{
			return value;
		}
		if (json.IsInt)
		{
			value = (int)json;
			return value;
		}
		// Non-int nodes such as the string "42" parse to 42; unparsable text like "4x" leaves
		// TryParse's result of 0.
		int.TryParse(json.ToString(), out value);
		return value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static uint GetUInt(this LitJson.JsonData obj, string key)
	{
		uint value = 0;
		if (obj.IsNullOrDestroyed())
		{
			return value;
		}
		LitJson.JsonData json = obj.GetJsonData(key);
		if (json == null)
		{
			return value;
		}
		if (json.IsInt)
		{
			// Under C#'s default unchecked conversion, a negative int wraps, so -1 comes back as
			// 4294967295.
			value = (uint)(long)json;
			return value;
		}
		uint.TryParse(json.ToString(), out value);
		return value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static long GetLong(this LitJson.JsonData obj, string key)
	{
		long value = 0;
		if (obj.IsNullOrDestroyed())
		{
			return value;
		}
		LitJson.JsonData json = obj.GetJsonData(key);
		if (json == null)
		{
			return value;
		}
		if (json.IsLong)
		{
			value = (long)json;
			return value;
		}
		long.TryParse(json.ToString(), out value);
		return value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static LitJson.JsonData getJsonData(string data)
	{
		if (string.IsNullOrEmpty(data))
		{
			return null;
		}
		// Unlike ToJsonData, nothing catches here, so malformed input throws to the caller.
		return LitJson.JsonMapper.ToObject(data);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static LitJson.JsonData getJsonData(LitJson.JsonData root, string key)
	{
		if (root == null || string.IsNullOrEmpty(key))
		{
			return null;
		}
		if (!root.Contains(key))
		{
			return null;
		}
		return root[key];
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static LitJson.JsonData getJsonData(string data, string key)
	{
		LitJson.JsonData root = getJsonData(data);
		if (root == null)
		{
			return null;
		}

		return getJsonData(root, key);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static bool getJsonData(LitJson.JsonData json, string key, out string strValue)
	{
		strValue = string.Empty;
		if (json == null || string.IsNullOrEmpty(key))
		{
			return false;
		}
		if (json.Contains(key))
		{
			strValue = json[key].ToString();
		}
		// False when the key is absent or its text is empty, so an empty JSON string reads as a
		// failure too.
		return !string.IsNullOrEmpty(strValue);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static bool getJsonString(LitJson.JsonData json, string key, out string strValue)
	{
		strValue = string.Empty;
		if (json == null || string.IsNullOrEmpty(key))
		{
			return false;
		}
		if (json.Contains(key))
		{
			// ToJson serializes the node as JSON, so a string value keeps its quotes and an object
			// keeps its braces, unlike the ToString overload above.
			strValue = json[key].ToJson();
		}
		return !string.IsNullOrEmpty(strValue);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static bool getJsonData(LitJson.JsonData json, string key, out long nValue)
	{
		nValue = 0;
		if (json == null || string.IsNullOrEmpty(key))
		{
			return false;
		}
		if (!json.Contains(key))
		{
			return false;
		}
		LitJson.JsonData data = json[key];
		// An int node widens directly; a long node has no fast path and goes through its text, so
		// 9000000000 parses from "9000000000".
		if (data.IsInt)
		{
			nValue = (int)data;
			return true;
		}
		else if (long.TryParse(data.ToString(), out nValue))
		{
			return true;
		}
		return false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static bool getJsonData(LitJson.JsonData json, string key, out int nValue)
	{
		nValue = 0;
		if (json == null || string.IsNullOrEmpty(key))
		{
			return false;
		}
		if (!json.Contains(key))
		{
			return false;
		}
		LitJson.JsonData data = json[key];
		if (data.IsInt)
		{
			nValue = (int)data;
			return true;
		}
		else if (int.TryParse(data.ToString(), out nValue))
		{
			return true;
		}
		return false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static bool getJsonData(LitJson.JsonData json, string key, out float fValue)
	{
		fValue = 0f;
		if (json == null || string.IsNullOrEmpty(key))
		{
			return false;
		}
		if (!json.Contains(key))
		{
			return false;
		}
		LitJson.JsonData data = json[key];
		// Only double nodes take the cast; an int node such as 3 falls to parsing "3", giving 3f.
		if (data.IsDouble)
		{
			fValue = (float)((double)data);
			return true;
		}
		else if (float.TryParse(data.ToString(), out fValue))
		{
			return true;
		}
		return false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static bool getJsonData<T>(LitJson.JsonData json, string key, T defaultValue, out T theValue) where T : struct, System.IConvertible
	{
		theValue = defaultValue;
		int nValue = 0;
		// On a failed int read the default is kept and false returned; otherwise the int and the
		// default both go to GlobalTool.getEnumValue.
		if (!getJsonData(json, key, out nValue))
		{
			return false;
		}
		theValue = GlobalTool.getEnumValue(nValue, defaultValue);
		return true;
	}
}
