/*
 * Extension checks that count a Unity object whose native side is destroyed as null, as well as a
 * true null reference.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
///  object 扩展类
/// </summary>
public static class SystemObjectEx
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsNullOrDestroyed(this object obj)
    {
        if (object.Equals(obj, null))
            return true;

        // Unity's overloaded == reports destroyed objects as null.
        if (obj is UnityEngine.Object && (UnityEngine.Object)obj == null)
            return true;

        return false;
    }

    public static bool IsNotNullOrDestroyed(this object obj)
    {
        return !obj.IsNullOrDestroyed();
    }
}
