/*
 * Shows a single modal message window with a title, a body text and up to three optional buttons
 * (OK, Cancel, Confirm). The window is created on first use from a UI panel resource and placed
 * under the global UI root. Callers set buttons with setButton before calling showNotify; each
 * button records the current _showIndex. showNotify reveals only buttons whose index still
 * matches, then increments the counter, so settings left from an earlier show are cleared rather
 * than reused. hide resets texts and buttons and unregisters the escape handler, and a button
 * click hides the window before running its callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ValbeRo;

public class MessageNotify : QWMonoBehaviour, IMessageNotify
{
    private Text _context;
    private Text _title;
    private long _showIndex;
    private QWButton _buttonClose;
    private Transform _window;
    private bool _canClickBack;

    CButton _btnOk = new CButton();
    CButton _btnCancel = new CButton();
    CButton _btnConfirm = new CButton();
    ValbeRo.Canceler _canceler;
    public enum ButtonType
    {
        OK,
        Cancel,
        Confirm,
    }
    private static MessageNotify s_instance;
    public static IMessageNotify instance
    {
        get
        {
            // Rebuilds the window if it was never made or its object was destroyed; if cloning
            // fails, the null or destroyed reference is returned unchanged.
            if (s_instance.IsNullOrDestroyed())
            {
                GameObject go = ResourceManager.instance.getResourceClone("UIPanel/MessageNotify");                   
                if(!go.IsNullOrDestroyed())
                {
                    IMainController mainCtrl = ValbeRo.SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance;
                    UITools.addChild(mainCtrl.GlobalUITrans, go, true);
                    s_instance = go.GetComponent<MessageNotify>();

                    var trans = go.transform;
                    // Moving it to the last sibling draws it above the other global UI elements.
                    trans.SetAsLastSibling();                    
                }
            }

            return s_instance;
        }
    }
    void Awake()
    {
        _window = _transform.FindChild("window");
        _context = UITools.findChild<Text>(_window, "TextInfo/context");
        _title = UITools.findChild<Text>(_window, "TextInfo/title");
        _buttonClose = UITools.findChild<QWButton>(_window, "Icon/btnClose");
        // The close button hides the window without running any button callback.
        _buttonClose.onClickFunc = hide;

        _btnOk.init(_window, "Icon/btnOK", "TextInfo/textOK");
        _btnCancel.init(_window, "Icon/btnCancel", "TextInfo/textCancel");
        _btnConfirm.init(_window, "Icon/btnConfirm", "TextInfo/texConfirm");

        // Starts hidden, with every button cleared and no escape handler registered.
        hide();
    }

    void clearButton()
    {
    }

    /// <summary>
    /// The param is stored and handed back to func when the button is clicked. Empty btnText leaves
    /// the button hidden.
    /// </summary>
    public void setButton(ButtonType type, string btnText, notifyBtnFunc func, object param = null)
    {
        switch (type)
        {
            case ButtonType.OK:
                _btnOk.Set(_showIndex, btnText, func, param);
                break;
            case ButtonType.Cancel:
                _btnCancel.Set(_showIndex, btnText, func, param);
                break;
            case ButtonType.Confirm:
                _btnConfirm.Set(_showIndex, btnText, func, param);
                break;
        }
    }

    public void setButton(ButtonType type, string btnText, Action func = null)
    {
        switch (type)
        {
            case ButtonType.OK:
                _btnOk.Set(_showIndex, btnText, func);
                break;
            case ButtonType.Cancel:
                _btnCancel.Set(_showIndex, btnText, func);
                break;
            case ButtonType.Confirm:
                _btnConfirm.Set(_showIndex, btnText, func);
                break;
        }
    }

    public void setButton(ButtonType type, int langkey, Action func = null)
    {
        setButton(type, LanguageManager.instance.getString(langkey), func);
    }

    public void setButton(ButtonType type, int langkey, notifyBtnFunc func, object param = null)
    {
        setButton(type, LanguageManager.instance.getString(langkey), func, param);
    }

    public void showMessageNotify(string message, Action func = null)
    {
        // One Confirm button labelled with the OK text, no title and no close button, and the
        // escape handler may dismiss it.
        setButton(ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), func);        
        showNotify(message, string.Empty,false,true);
    }

    public void showMessageNotify(int keyContext, Action func = null)
    {
        showMessageNotify(LanguageManager.instance.getString(keyContext), func);
    }


    public void showNotify(int keyContext, int keyTitle = 0, bool showClose = false, bool canClickBack = true)
    {
        string context = LanguageManager.instance.getString(keyContext);
        string title = string.Empty;

        // A key of 0 means no title, so the title text stays empty.
        if (keyTitle != 0)
            title = LanguageManager.instance.getString(keyTitle);

        showNotify(context, title, showClose, canClickBack);
    }


    /// <summary>
    /// 信息窗口
    /// </summary>
    /// <param name="context">内容</param>
    /// <param name="title">标题(选填)</param>
    /// <param name="showClose">关闭按钮是否显示(选填)</param>
    /// <param name="canClickBack">是否能通过点击空白关闭(选填)</param>
    public void showNotify(string context, string title = "", bool showClose = false, bool canClickBack = true)
    {       
        WaitWindow.instance.hide();
        _canClickBack = canClickBack;
        _transform.gameObject.SetActive(true);

        _context.text = context;
        _title.text = title;

        // Only buttons set since the previous show carry the current index and become visible; the
        // rest are cleared.
        _btnOk.show(_showIndex);
        _btnConfirm.show(_showIndex);
        _btnCancel.show(_showIndex);

        _buttonClose.gameObject.SetActive(showClose);
        _window.gameObject.SetActive(true);
        // The increment comes after the buttons are shown, so setButton calls made for the next
        // show get the new value.
        _showIndex++;

        // Unregistering the previous handler first keeps only one escape registration active when
        // showNotify is called again while the window is open.
        ValbeRo.MonoManagerBase<ValbeRo.CancelManager, ValbeRo.ICancelManager>.instance.UnRegister(_canceler);
        _canceler = ValbeRo.MonoManagerBase<ValbeRo.CancelManager, ValbeRo.ICancelManager>.instance.Register(OnEscape,false);
    }

    public void setContextFit(bool isFit)
    {
        // hide sets this back to false, so it lasts only until the window is next hidden.
        _context.resizeTextForBestFit = isFit;
    }

    public void hide()
    {
        _title.text = string.Empty;
        _context.text = string.Empty;
        _btnOk.clear();
        _btnCancel.clear();
        _btnConfirm.clear();
        _context.resizeTextForBestFit = false;
        _transform.gameObject.SetActive(false);
        _window.gameObject.SetActive(false);
        _buttonClose.gameObject.SetActive(false);
        _canClickBack = false;
        ValbeRo.MonoManagerBase<ValbeRo.CancelManager, ValbeRo.ICancelManager>.instance.UnRegister(_canceler);
    }

    /// <summary>
    /// Escape closes the window only when the last show allowed it; otherwise the window stays
    /// open.
    /// </summary>
    void OnEscape()
    {
        if (_canClickBack)
        {
            hide();
        }
    }

    private class CButton
    {
        private Text _btnText = null;
        private QWButton _btn = null;
        /// <summary>
        /// Set makes this true only when it receives non-empty text, and show uses it to decide
        /// visibility.
        /// </summary>
        private bool _isInit = false;
        private object _param;
        private notifyBtnFunc _paramFunc = null;
        private System.Action _func = null;
        /// <summary>
        /// The show counter value at the last Set, compared in show to detect stale settings.
        /// </summary>
        private long _showIndex = 0;


        public void init(Transform root, string btnPath, string textPath)
        {
            _btnText = UITools.findChild<Text>(root, textPath);
            _btn = UITools.findChild<QWButton>(root, btnPath);
            _btn.onClickFunc = onClick;
            clear();
        }

        public void clear()
        {
            _btnText.text = string.Empty;
            _btn.gameObject.SetActive(false);
            _btnText.gameObject.SetActive(false);
            _paramFunc = null;
            _param = null;
            _isInit = false;
        }

        public void Set(long index,string text, notifyBtnFunc fun,object param)
        {
            clear();
            _showIndex = index;
            // Empty or null text leaves the button cleared and hidden, but the index is still
            // recorded.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            _isInit = true;
            _btnText.text = text;
            _paramFunc = fun;
            _param = param;
            _func = null;
        }

        public void Set(long index, string text, System.Action func)
        {
            clear();
            _showIndex = index;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            _isInit = true;
            _btnText.text = text;
            _func = func;
            _paramFunc = null;
            _param = null;
        }


        public void show(long index)
        {
            // Example: setButton during index 3, then show(3) makes the button visible; a later
            // show(4) without a new Set clears it instead.
            if (index != _showIndex)
            {
                clear();
                return;
            }

            _btn.gameObject.SetActive(_isInit);
            _btnText.gameObject.SetActive(_isInit);
        }

        void onClick()
        {
            // The callback and its argument are copied first because hide clears the button, which
            // nulls _param and _paramFunc.
            object param = _param;
            notifyBtnFunc paramFunc = _paramFunc;
            System.Action func = _func;
            MessageNotify.instance.hide();

            // A parameterised callback takes precedence, and the plain Action runs only when none
            // is set.
            if (paramFunc != null)
            {
                paramFunc(param);
                return;
            }

            if (func != null)
            {
                func();
            }
        }

    }
}
