/*
 * HTTP callback delegate that receives callback text and a Unity object named crossData.
 */
using System;
using UnityEngine;

namespace TypeSDKTool
{
    public delegate void TypeHttpCBKDelegate(string cbkText, UnityEngine.Object crossData);
}
