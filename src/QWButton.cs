/*
 * Extends Unity's Button so that each click plays a UI sound, records the object's name through
 * QWDebug.AddOperInfo and then runs an optional callback. Awake caches the background Image, the
 * child QWText and its Gradient, and stores the image's starting colour and a disabled tint
 * derived from it. SetEnable uses these cached parts to switch interactable, the gradient and the
 * colour together. The static helpers find or add a button, set its active state and attach the
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Xml.Serialization;

public class QWButton : Button {
    protected System.Action _onClickFunc;
    private Color _disableColor;
    private Color _difaultImageColor;
    private Gradient _gradient;
    private Image _btnBg;
    public Text Text { get; set; }
    public System.Action onClickFunc { set { _onClickFunc = value; } }
    protected override void Awake() {
        _btnBg = transform.GetComponent<Image>();
        try {
            // The child named "QWText" is tried first, then the first QWText found in the
            // children; any exception is logged and swallowed, so Awake still runs the colour
            // setup and adds the listener.
            Text = transform.FindChild<QWText>("QWText");
            if (Text.IsNullOrDestroyed()) {
                Text = gameObject.GetComponentInChildren<QWText>();
            }
            if (!Text.IsNullOrDestroyed()) {
                _gradient = Text.gameObject.GetComponent<Gradient>();
            }
        } catch (System.Exception e) {
            Debug.LogError(e.Message);
        }
        if (_btnBg != null) {
            _difaultImageColor = _btnBg.color;
            // The tint is a per-channel product: a white image with a disabled colour of
            // (0.78,0.78,0.78,0.5) gives (0.78,0.78,0.78,0.5).
            _disableColor = _difaultImageColor * colors.disabledColor;
        }
        // The lambda routes clicks through the virtual selfOnClick, so subclasses can override it.
        onClick.AddListener(() => { 
            selfOnClick(); 
        });
        base.Awake();
    }

    protected override void Start() {
        base.Start();
    }

    /// <summary>
    /// Runs in a fixed order: sound, then log, then the callback. With no callback set, only the
    /// sound and log happen.
    /// </summary>
    protected virtual void selfOnClick() {
        ValbeRo.SoundManager.instance.playUI("ui/button");
        writeEvent();
        if (_onClickFunc != null)
        {
            _onClickFunc();
        }
    }

    protected void writeEvent() {
        QWDebug.AddOperInfo(gameObject.name);
    }

    public void SetEnable(bool enable)
    {
        interactable = enable;
        if (_gradient != null)
        {
            _gradient.enabled = enable;
        }
        if (_btnBg != null)
        {
            // _disableColor is the Awake colour tinted by the selectable's disabled colour.
            _btnBg.color = !enable? _disableColor : _difaultImageColor;
        }
    }

    
    /// <summary>
    /// 在父节点下查找按钮并设置点击回调
    /// </summary>
    public static QWButton initButton(Transform parent, string path, System.Action func, bool defauleShow=true) {
        // Returns null when the path is not found, so callers must check the result. A null func
        // keeps any callback set earlier.
        QWButton btn = UITools.findChild<QWButton>(parent, path);
        if (btn == null) {
            return null;
        }
        btn.gameObject.SetActive(defauleShow);
        if (func != null)
        {
            btn.onClickFunc = func;
        }
        return btn;
    }

    /// <summary>
    /// 给GO添加按钮
    /// </summary>
    public static QWButton addButton(GameObject obj, System.Action func, bool defauleShow=true) {
        // Reuses an existing QWButton so that repeated calls don't stack components.
        QWButton btn = obj.GetComponent<QWButton>();
        if (btn == null)
        {
           btn = obj.AddComponent<QWButton>();
        }
        btn.gameObject.SetActive(defauleShow);
        if (func != null)
        {
            btn.onClickFunc = func;
        }
        return btn;
    }
}
