using UnityEngine;

/// <summary>
/// Log shortcuts that write to the Unity console.
/// </summary>
public static class Debugger
{
    public static void Log(string str)
    {
        Debug.Log(str);
    }

    public static void LogError(string str)
    {
        Debug.LogError(str);
    }
}
