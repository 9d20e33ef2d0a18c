/*
 * Base class for Unity UI windows. Awake registers an escape handler with CancelManager, finds the
 * mask, window root and close button, runs the onAwake hook, wires the close button and then hides
 * the window, so every window starts hidden until show is called. show applies the mask and
 * close-button flags, activates the window root, calls onShow, then asks the manager to hide the
 * other windows and show its background, and tells any parent window. Closing goes through
 * clickClose, which hands the window to its parent (for sub-windows) or to the manager, then hides
 * it. A parent pauses its own particle systems while a sub-window is shown and replays them when
 * that sub-window closes.
 */
using DG.Tweening;
using ValbeRo;
using System;
using UnityEngine;
using UnityEngine.UI;

public abstract class WindowBase:QWMonoBehaviour
{
    #region Fields

    protected WindowManager _mgrRoot;
    protected string _key;
    protected Transform _window;
    protected QWButton _btnClose;
    protected Image _bgMask;
    protected bool _showMask;
    protected bool _showClose;
    protected bool _canCancel;
    protected Canceler _cancel;

    // 子窗体
    protected GameObject _subWindow;
    protected bool _isSubwindow;
    protected WindowBase _parentWindow;
    protected object _data;

    protected ParticleSystem[] _particleList;

    #endregion Fields

    #region Properties

    public WindowManager windowMgr
    {
        get { return _mgrRoot; }
        set { _mgrRoot = value; }
    }

    public string key
    {
        get { return this._key; }
        set { this._key = value; }
    }

    public bool canCancel
    {
        get { return _canCancel; }
        set { _canCancel = value; }
    }

    public object data
    {
        get { return _data; }
        set { _data = value; }
    }

    void Awake()
    {
        // The handle is kept in _cancel so that clickClose and OnDestroy can unregister OnEscape
        // later.
        _cancel = CancelManager.instance.Register(OnEscape, false);

        // 查找对象
        _bgMask = UITools.findChild<Image>(_transform, "mask");

        _window = _transform.Find("window");

        _btnClose = UITools.findChild<QWButton>(_transform, "btnClose");
        // If the first lookup finds nothing, the button is searched for again under the window
        // root.
        if (SystemObjectEx.IsNullOrDestroyed(_btnClose))
            _btnClose = UITools.findChild<QWButton>(_window, "btnClose");

        // Subclass setup runs after the child lookups and before the close button is wired and the
        // window is hidden.
        onAwake();

        if (_btnClose != null)
            _btnClose.onClickFunc = clickClose;

        hide();
    }
    public int id
    {
        // This value is passed to the manager's hideOtherWindow in show.
        get { return this._transform.GetInstanceID(); }
    }
    void Start()
    {
        onStart();
    }

    #endregion Properties

    #region 子窗体与关闭窗体

    /// <summary>
    /// 增加子窗口，结构是 parentWindow -> subWindow
    /// </summary>
    /// <returns></returns>
    public WindowBase AddSubWindow(string prefabPath, object param = null)
    {
        if (string.IsNullOrEmpty(prefabPath))
            return null;

        // 销毁旧的subWindow容器
        if (!SystemObjectEx.IsNullOrDestroyed(_subWindow))
        {
            // The old container, with any sub-window in it, is destroyed at once, before a new
            // container with the same name is added.
            UnityEngine.Object.DestroyImmediate(_subWindow);
        }

        // 创建subWindow容器并放入最后一个子节点
        _subWindow = UITools.addChild(_transform, "subWindow");
        // Unity UI draws later siblings on top, so the sub-window renders above this window's
        // other children.
        _subWindow.transform.SetAsLastSibling();

        GameObject subWindowPrefab = ResourceManager.instance.getResourceClone(prefabPath);
        if (SystemObjectEx.IsNullOrDestroyed(subWindowPrefab))
            return null;

        WindowBase subWindow = subWindowPrefab.GetComponent<WindowBase>();
        if (subWindow == null)
            return null;

        // 加入到subWindow容器(self as subWindow.parent)
        UITools.addChild(_subWindow.transform, subWindow.gameObject, true);
        // These fields make the sub-window's clickClose report to this parent instead of the
        // manager. The sub-window is not shown here, because its own Awake hid it.
        subWindow._isSubwindow = true;
        subWindow._parentWindow = this;

        subWindow.data = param;

        return subWindow;
    }

    /// <summary>
    /// 关闭当前窗口，如果是通过窗口管理器开启的窗口、关闭时自动通过窗口管理器移除
    /// </summary>
    protected virtual void clickClose()
    {
        // The cancel handle is not unregistered while MainController reports the app is quitting.
        if (!MainController.isQuit)
            ValbeRo.CancelManager.instance.UnRegister(_cancel);

        if (_isSubwindow)
        {
            if (!SystemObjectEx.IsNullOrDestroyed(_parentWindow))
                _parentWindow.SubWindowClose(this);
        }
        else if (!SystemObjectEx.IsNullOrDestroyed(_mgrRoot))
        {
            _mgrRoot.closeWindow(this);
        }

        // The window is hidden on every path, after the close has been passed on.
        hide();
    }

    /// <summary>
    /// 子窗口关闭
    /// </summary>
    /// <param name="subWindow"></param>
    protected virtual void SubWindowClose(WindowBase subWindow)
    {
        // If no particle list was gathered, neither the replay nor the manager call runs.
        if (SystemObjectEx.IsNullOrDestroyed(_particleList))
        {
            return;
        }

        for (int i = 0, length = _particleList.Length; i < length; i++)
        {
            _particleList[i].gameObject.SetActive(true);
            _particleList[i].Play();
        }

        if (!SystemObjectEx.IsNullOrDestroyed(_mgrRoot))
        {
            _mgrRoot.closeWindow(subWindow);
        }
    }

    protected virtual void SubWindowShow(WindowBase subWindow)
    {
        if (SystemObjectEx.IsNullOrDestroyed(_particleList))
        {
            // The list is gathered once and cached. It leaves out systems under the subWindow
            // container, so only this window's own effects are paused and later replayed.
            _particleList = Array.FindAll(this._gameObject.GetComponentsInChildren<ParticleSystem>(),
                p => SystemObjectEx.IsNullOrDestroyed(_subWindow) || !p.transform.IsChildOf(_subWindow.transform));
        }

        for (int i = 0, length = _particleList.Length; i < length; i++)
        {
            _particleList[i].gameObject.SetActive(false);
            _particleList[i].Pause();
        }
    }

    /// <summary>
    /// 取消退出事件
    /// </summary>
    void OnEscape()
    {
        // Escape closes the window only when canCancel is set. That field defaults to false.
        if (_canCancel)
        {
            clickClose();
        }
    }

    #endregion


    #region 显示或隐藏窗体

    public virtual void reShow()
    {
        // This reuses the flags from the last show. Before any show, both flags are false.
        show(_showClose, _showMask);
    }

    /// <summary>
    /// 显示窗体
    /// </summary>
    public void show(bool initClose = true, bool initMask = true)
    {
        if (_bgMask != null)
        {
            _bgMask.gameObject.SetActive(initMask);
        }

        // The flags are stored so that reShow can restore the same state later.
        _showMask = initMask;

        if (_btnClose != null)
        {
            _btnClose.gameObject.SetActive(initClose);
        }

        _showClose = initClose;

        if (_window != null)
        {
            _window.gameObject.SetActive(true);
        }

        onShow();

        if (_mgrRoot != null)
        {
            // Only windows with a manager assigned hide the other windows and show the background.
            _mgrRoot.hideOtherWindow(id);
            _mgrRoot.showbackGround();
        }

        if (!SystemObjectEx.IsNullOrDestroyed(_parentWindow))
            _parentWindow.SubWindowShow(this);
    }

    /// <summary>
    /// 隐藏窗体
    /// </summary>
    public void hide()
    {
        // hide leaves _showMask and _showClose unchanged, so reShow brings them back.
        if (_bgMask != null)
        {
            _bgMask.gameObject.SetActive(false);
        }
        
        if (_btnClose != null)
        {
            _btnClose.gameObject.SetActive(false);
        }

        if (_window != null)
        {
            _window.gameObject.SetActive(false);
        }

        onHide();
    }

    #endregion

    #region override

    protected override void OnDestroy()
    {
        base.OnDestroy();

        // The handle is unregistered only when a CancelManager instance has been created.
        if (CancelManager.isCreatedInstance())
            CancelManager.instance.UnRegister(_cancel);

        onRelease();
    }

    /// <summary>
    /// 释放窗口
    /// </summary>
    public void Release()
    {
        // Releasing follows the same path as clicking the close button.
        clickClose();
    }

    protected override void  onAwake()
    {
    }

    protected override void onStart()
    {
    }

	/// <summary>
	/// 窗口被点击关闭后的回调
	/// </summary>
	protected virtual void onClose()
	{

	}
    /// <summary>
    /// 窗口显示时的回调
    /// </summary>
    protected virtual void onShow()
    {

    }
    /// <summary>
    /// 窗口隐藏时的回调
    /// </summary>
    protected virtual void onHide()
    {

    }
    /// <summary>
    /// 窗口释放时的回调
    /// </summary>
    protected virtual void onRelease()
    {

    }
    protected override void onUpdate()
    {
    }

    void Update()
	{	
        // Update forwards each frame to the onUpdate hook.
        onUpdate();
	}

    #endregion
    
    public void Close()
    {
        // Close, Release and the close button all end in clickClose.
        clickClose();
    }
}
