// Stand-in for the TypeSDK Unity plug-in (U3DTypeSDK, U3DTypeBaseData, U3DTypeEvent, U3DTypeAttName, SDKLoggerManager): no channel SDK sits behind it, so init and logout finish at once, login is refused, a payment answers unpaid, and the platform data is empty.
using System.Collections.Generic;
using UnityEngine;

public class U3DTypeAttName { }

public class U3DTypeBaseData
{
    private readonly Dictionary<string, string> _data = new Dictionary<string, string>();

    public void SetData(string key, string value) { _data[key] = value; }
    public void SetData(string key, int value) { _data[key] = value.ToString(); }

    // A missing key reads as an empty string.
    public string GetData(string key)
    {
        string value;
        return _data.TryGetValue(key, out value) && value != null ? value : string.Empty;
    }

    public int GetInt(string key)
    {
        int value;
        return int.TryParse(GetData(key), out value) ? value : 0;
    }
}

public class U3DTypeEvent
{
    public TypeEventType evtType;
    public U3DTypeBaseData evtData;

    public U3DTypeEvent(TypeEventType type, U3DTypeBaseData data) { evtType = type; evtData = data; }
}

public class U3DTypeSDK
{
    private static readonly U3DTypeSDK _instance = new U3DTypeSDK();
    public static U3DTypeSDK Instance { get { return _instance; } }

    private readonly Dictionary<TypeEventType, U3DTypeEventDelegate> _delegates = new Dictionary<TypeEventType, U3DTypeEventDelegate>();
    private readonly U3DTypeBaseData _platformData = new U3DTypeBaseData();
    private U3DTypeBaseData _roleData;

    public void AddEventDelegate(TypeEventType type, U3DTypeEventDelegate handler)
    {
        U3DTypeEventDelegate old;
        _delegates[type] = _delegates.TryGetValue(type, out old) ? old + handler : handler;
    }

    public void RemoveEventDelegate(TypeEventType type) { _delegates.Remove(type); }

    private void Raise(TypeEventType type, U3DTypeBaseData data)
    {
        U3DTypeEventDelegate handler;
        if (_delegates.TryGetValue(type, out handler)) handler(new U3DTypeEvent(type, data));
    }

    public U3DTypeBaseData GetPlatformData() { return _platformData; }

    public void InitSDK() { Raise(TypeEventType.EVENT_INIT_FINISH, new U3DTypeBaseData()); }

    public bool hasChannelLogin(U3DTypeBaseData data) { return false; }

    public void Login(U3DTypeBaseData data) { Raise(TypeEventType.EVENT_ERROR, new U3DTypeBaseData()); }

    public void Logout() { Raise(TypeEventType.EVENT_LOGOUT, new U3DTypeBaseData()); }

    public void PayItem(U3DTypeBaseData data)
    {
        U3DTypeBaseData result = new U3DTypeBaseData();
        result.SetData("pay_result", "0");
        result.SetData("pay_result_reason", "no pay channel");
        Raise(TypeEventType.EVENT_PAY_RESULT, result);
    }

    public void updateRoleDate(U3DTypeBaseData data) { _roleData = data; }

    public bool hasChannelExitGame() { return false; }

    public void ExitGame() { Application.Quit(); }
}

public class SDKLoggerManager
{
    private static readonly SDKLoggerManager _instance = new SDKLoggerManager();
    public static SDKLoggerManager Instance { get { return _instance; } }

    public void sendLogger(string typeName, string key, U3DTypeBaseData data)
    {
        Debug.Log("SDK logger: " + typeName + " " + key);
    }
}
