/*
 * Keeps a stack of open root windows for one UI layer and loads each window's prefab under a
 * shared "windowList" child. Prefab paths come from a static name-to-path registry filled by the
 * static addWindow methods, keyed by a type's full name or by a free name. createWindow either
 * brings an already loaded window with the same key to the front or clones a new one and pushes
 * it. Pushing hides or releases the previous top, and closeWindow pops a window and re-shows the
 * new top. Static helpers route calls to MainController's windowMgr or globalWndowMgr and call
 * show on the result.
 */
using System.Collections.Generic;
using ValbeRo;
using UnityEngine;

public class WindowManager : MonoBehaviour, IWindowManager
{
    /// <summary>
    /// Registered prefab paths, keyed by type full name or by a free name. The field is static, so
    /// every manager instance shares it, and a later registration under the same key replaces the
    /// earlier one.
    /// </summary>
    private static Dictionary<string, string> s_windowList = new Dictionary<string, string>();
    /// <summary>
    /// Only read by showbackGround, which does nothing while this is still null; Awake does not
    /// assign it.
    /// </summary>
    protected GameObject _backGround;
    /// <summary>
    /// Parent of every loaded window; getWindow and hideOtherWindow search all WindowBase
    /// components beneath it.
    /// </summary>
    protected Transform _windowList;
    private Transform _trans;
    private Transform _effectList;
    private WindowBase _curWindow;
    /// <summary>
    /// Stack of root windows, with the top at the end; getLastWindow reads it and closeWindow pops
    /// from it.
    /// </summary>
    private List<WindowBase> _winCache = new List<WindowBase>();

    public WindowBase CurWindow { get { return _curWindow; } }
    public int windowCount { get { return _winCache.Count; } }

    /// <summary>
    /// Called by closeWindow with the closed window's key and the new top's key, or an empty string
    /// when the stack is empty.
    /// </summary>
    public onCloseWIndow onCloseFunc { get; set; }

    public Transform effectList
    {
        get
        {
            // The container is built on first use and built again if it was destroyed. It only
            // becomes the last sibling when it is created, so later siblings can still draw over
            // it.
            if (SystemObjectEx.IsNullOrDestroyed(_effectList))
            {
                GameObject temp = UITools.addChild(_trans, "effectList");
                _effectList = temp.transform;
                _effectList.SetAsLastSibling();
            }
            return _effectList;
        }
    }

    private void Awake()
    {
        _trans = transform;

        // Reuses a "windowList" child already in the prefab hierarchy if there is one, otherwise
        // creates it. Because this runs in Awake, the container exists before any createWindow
        // call.
        var temp = _trans.FindChild("windowList");
        if (SystemObjectEx.IsNullOrDestroyed(temp))
        {
            GameObject go = UITools.addChild(_trans, "windowList");
            _windowList = go.transform;
        }
        else
        {
            _windowList = temp;
        }

    }

    //根窗口管理
    public WindowBase createWindow<T>(string name, string prefabPath = null, bool hideCurWindow = false, object param = null)where T:WindowBase
    {
        if (StringTools.IsNullOrEmpty(name))
        {
            return null;
        }

        // An already loaded window with this key is reused. It gets the new param and is moved to
        // the front, but it is not pushed onto _winCache a second time and _curWindow does not
        // change.
        WindowBase window = getWindow(name);
        if (window != null)
        {
            window.data = param;
            window.transform.SetAsLastSibling();
            // GetComponent<T> gives null when the found window is not a T, even though a window
            // with this key exists.
            return window.gameObject.GetComponent<T>();
        }

        string path = prefabPath;
        if (StringTools.IsNullOrEmpty(path))
        {
            // With no explicit path, the name itself is looked up in the registry, so the name
            // must match a registered key.
            path = getWindowPath(name);
        }

        var go = ResourceManager.instance.getResourceClone(path);
        if (go == null)
        {
            return null;
        }

        WindowBase retWindow = go.GetComponent<WindowBase>();
        if (retWindow == null)
        {
            return null;
        }
        if(retWindow.IsNullOrDestroyed()) return null;

        retWindow.data = param;
        retWindow.windowMgr = this;
        retWindow.key = name;

        // SetParent keeps world position by default, so local position and scale are reset
        // afterwards so that the window sits at the container origin.
        retWindow.transform.SetParent(_windowList);
        retWindow.transform.localPosition = Vector3.zero;
        retWindow.transform.localScale = Vector3.one;
        retWindow.transform.SetAsLastSibling();

        // The key, manager and data are set before the push, so the window is fully tagged by the
        // time it becomes the top.
        addWindow(retWindow, hideCurWindow);

        return retWindow;
    }

    public WindowBase createWindow<T>(bool hideCurWindow = false, object param = null) where T : WindowBase
    {
        // The key is the type's full name, for example "MyNs.ShopWindow", which is the same key
        // addWindow<T> registers under, so a second call finds the first window through getWindow.
        return createWindow<T>(typeof(T).ToString(), getWindowPath<T>(), hideCurWindow, param);
    }

    //子窗口创建
    public WindowBase AddSubWindow<T>(object param=null) where T : WindowBase
    {
        if (_curWindow.IsNullOrDestroyed())
        {
            return null;
        }
        // Sub windows are not put on this manager's stack. They are handed to the current root
        // window with the path registered for T.
        return _curWindow.AddSubWindow(getWindowPath<T>(), param);
    }

    public WindowBase AddSubWindow<T>(string name, string prefabPath = "", object param = null) where T : WindowBase
    {
        if (StringTools.IsNullOrEmpty(name))
        {
            return null;
        }

        if (_curWindow.IsNullOrDestroyed())
        {
            return null;
        }

        string path = prefabPath;
        if (StringTools.IsNullOrEmpty(path))
        {
            path = getWindowPath(name);
        }

        return _curWindow.AddSubWindow(path, param);
    }

    private WindowBase getWindow(string key)
    {
        WindowBase window;
        // GetComponentsInChildren without includeInactive skips inactive GameObjects, so a window
        // that is deactivated is not found here. It also matches nested descendants, not just
        // direct children.
        WindowBase[] windowList = _windowList.gameObject.GetComponentsInChildren<WindowBase>();
        if (windowList == null || windowList.Length==0)
        {
            return  null; 
        }
        
        int count = windowList.Length;
        for (int i = 0; i < count; ++i)
        {
            window = windowList[i];
            // The first match in hierarchy order wins if two windows share a key.
            if (string.Equals(windowList[i].key, key))
            {
                return window;
            }
        }
        return null;
    }

    public void hideOtherWindow(int id)
    {
        WindowBase[] windowList = _windowList.gameObject.GetComponentsInChildren<WindowBase>();
        if (windowList == null || windowList.Length == 0)
        {
            return;
        }

        int count = windowList.Length;
        for (int i = 0; i < count; ++i)
        {
            WindowBase window = windowList[i];
            // Every WindowBase under the container whose id differs from the given one is hidden,
            // including nested ones; the id match is not limited to stack entries.
            if (window.id != id)
            {
                window.hide();
            }
        }
    }

    public void closeWindow(WindowBase window)
    {
        if (window == null)
        {
            return;
        }

        int count = _winCache.Count;
        for (int i = 0; i < count; ++i)
        {
            // Only the first stack entry with the same id is removed. A window that is not on the
            // stack removes nothing, yet it is still destroyed below.
            if (_winCache[i].id == window.id)
            {
                _winCache.RemoveAt(i);
                break;
            }
        }

        // The new top is read after the removal. If the closed window was not the top, the
        // existing top stays current and still gets reShow.
        WindowBase lastWindow = getLastWindow();
        if (lastWindow != null)
        {
            if (onCloseFunc != null)
            {
                onCloseFunc(window.key, lastWindow.key);
            }
        }
        else
        {
            if (onCloseFunc != null)
            {
                onCloseFunc(window.key, string.Empty);
            }

        }

        if (lastWindow != null)
        {
            _curWindow = lastWindow;
            lastWindow.reShow();
        }
        else
        {
            _curWindow = null;
        }

        // Object.Destroy is deferred to the end of the frame, so within this frame the window
        // still counts as a child of the container.
        Object.Destroy(window.gameObject);
    }

    public void showbackGround()
    {
        if (_backGround != null && _windowList != null)
        {
            // The background is active only while the container has at least one direct child. A
            // window just passed to closeWindow still counts until its deferred destroy runs.
            _backGround.SetActive(_windowList.childCount > 0);
        }
    }

    public void ClearCacheList()
    {
        int cCount = _winCache.Count;
        WindowBase cur;
        for (int index = 0; index < cCount; index++)
        {
            cur = _winCache[index];
            // DestroyImmediate removes only the windows on the stack, within this call. Windows
            // outside the stack stay under the container, and onCloseFunc is not called.
            Object.DestroyImmediate(cur.gameObject);
        }
        _winCache.Clear();
        _curWindow = null;
    }

    private void addWindow(WindowBase window, bool hideCurWindow)
    {
        if (window == null)
        {
            return;
        }
        WindowBase lastWindow = getLastWindow();
        if (lastWindow != null)
        {
            // Hiding keeps the previous top around for reShow when the new window closes;
            // otherwise Release is called on it instead.
            if (hideCurWindow)
            {
                //尝试隐藏之前的窗口
                lastWindow.hide();
            }
            else
            {
                lastWindow.Release();
            }
        }

        _curWindow = window;
        _winCache.Add(window);
    }

    private WindowBase getLastWindow()
    {
        int count = _winCache.Count;
        if (count == 0)
        {
            return null;
        }
        // The top of the stack is the last entry; an empty stack gives null.
        return _winCache[count - 1];
    }

    //注册窗口地址  根窗口
    public static void addWindow<T>(string path)where T : WindowBase 
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        var type = typeof(T);
        // The key is the full type name from Type.ToString, matching the key used by
        // createWindow<T>(hideCurWindow, param) and getWindowPath<T>.
        s_windowList[type.ToString()] = path;
    }

    //注册窗口地址  子窗口
    public static void addWindow(string name, string path)
    {
        if (StringTools.IsNullOrEmpty(name))
        {
            return;
        }
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        s_windowList[name] = path;
    }

    public static string getWindowPath<T>()where T:WindowBase
    {
        return getWindowPath(typeof(T).ToString());
    }

    /// <summary>
    /// Returns null for an unregistered name, so callers pass null on as the resource path unless
    /// they supply one.
    /// </summary>
    public static string getWindowPath(string name)
    {
        if (s_windowList.ContainsKey(name))
        {
            return s_windowList[name];
        }
        return null;
    }

    public static void ClearCache()
    {
        if(SystemObjectEx.IsNullOrDestroyed(MainController.instance)) return;
        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr)) return;

        // Only the regular windowMgr is cleared; globalWndowMgr keeps its stack.
        MainController.instance.windowMgr.ClearCacheList();
    }

    public static WindowBase CreateWindow<WT>(string name, string path=null, bool hideCurWindow = false,bool initClose=true, bool initMask=true, object param=null) where WT : WindowBase
    {
        if (StringTools.IsNullOrEmpty(name))
        {
            return null;
        }

        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr))
        {
            return null;
        }

        // show runs after createWindow returns, so a reused window is shown again with the new
        // initClose and initMask flags.
        WindowBase window = MainController.instance.windowMgr.createWindow<WT>(name, path, hideCurWindow, param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase GlobalCreateWindow<WT>(string name, string path = null, bool hideCurWindow = false, bool initClose = true, bool initMask = true, object param = null) where WT : WindowBase
    {
        if (StringTools.IsNullOrEmpty(name))
        {
            return null;
        }

        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.globalWndowMgr))
        {
            return null;
        }

        WindowBase window = MainController.instance.globalWndowMgr.createWindow<WT>(name, path, hideCurWindow, param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase CreateWindow<WT>(bool hideCurWindow=false, bool initClose = true, bool initMask = true, object param=null) where WT : WindowBase
    {
        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr))
        {
            return null;
        }
        WindowBase window = MainController.instance.windowMgr.createWindow<WT>(hideCurWindow, param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase CreateWindow<WT>(SwitchDefine switchDefine, bool hideCurWindow = false, bool initClose = true, bool initMask = true, object param = null) where WT : WindowBase
    {
        // When the switch flag is off, nothing is created or shown and the result is null, before
        // the manager is even checked.
        if (!QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(switchDefine, false))
        {
            return null;
        }

        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr))
        {
            return null;
        }
        WindowBase window = MainController.instance.windowMgr.createWindow<WT>(hideCurWindow, param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase GlobalCreateWindow<WT>(bool hideCurWindow = false, bool initClose = true, bool initMask = true, object param = null) where WT : WindowBase
    {
        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.globalWndowMgr))
        {
            return null;
        }
        WindowBase window = MainController.instance.globalWndowMgr.createWindow<WT>(hideCurWindow, param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase AddSubWindow<WT>(string name, string path = null, bool initClose = true, bool initMask = true, object param = null) where WT : WindowBase
    {
        if (StringTools.IsNullOrEmpty(name))
        {
            return null;
        }

        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr))
        {
            return null;
        }
        WindowBase window = MainController.instance.windowMgr.AddSubWindow<WT>(name, path, param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase GlobalAddSubWindow<WT>(string name, string path = null, bool initClose = true, bool initMask = true, object param = null) where WT : WindowBase
    {
        if (StringTools.IsNullOrEmpty(name))
        {
            return null;
        }

        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.globalWndowMgr))
        {
            return null;
        }
        WindowBase window = MainController.instance.globalWndowMgr.AddSubWindow<WT>(name, path, param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase AddSubWindow<WT>(bool initClose = true, bool initMask = true,object param=null) where WT : WindowBase
    {
        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr))
        {
            return null;
        }
        // The window shown here is the one returned by the current root window's AddSubWindow, and
        // it is null when there is no current window.
        WindowBase window = MainController.instance.windowMgr.AddSubWindow<WT>(param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase GlobalAddSubWindow<WT>(bool initClose = true, bool initMask = true, object param = null) where WT : WindowBase
    {
        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.globalWndowMgr))
        {
            return null;
        }
        WindowBase window = MainController.instance.globalWndowMgr.AddSubWindow<WT>(param);
        if (window != null)
        {
            window.show(initClose, initMask);
        }
        return window;
    }

    public static WindowBase GetCurWindow()
    {
        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr))
        {
            return null;
        }
        // Returns the window last pushed or re-shown by this manager, not necessarily the front
        // sibling under the container.
        return MainController.instance.windowMgr.CurWindow;
    }

    public static WindowBase GlobalGetCurWindow()
    {
        if (SystemObjectEx.IsNullOrDestroyed(MainController.instance) || SystemObjectEx.IsNullOrDestroyed(MainController.instance.globalWndowMgr))
        {
            return null;
        }
        return MainController.instance.globalWndowMgr.CurWindow;
    }
}
