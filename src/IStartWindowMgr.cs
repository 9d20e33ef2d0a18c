/*
 * Startup window list contract: windows are added by type or by key with a SwitchDefine flag that
 * defaults to None. They are removed by key, or all cleared at once.
 */
using UnityEngine;

public interface IStartWindowMgr
{
    void AddStartWindow<T>(SwitchDefine flag = SwitchDefine.None) where T : WindowBase;
    void AddStartWindow(string key, SwitchDefine flag = SwitchDefine.None);
    void ClearList();
    void RemoveStartWindow(string key);
}
