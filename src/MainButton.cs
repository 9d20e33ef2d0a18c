/*
 * A UI button that remembers which window class it opens and, when clicked, asks the main
 * controller's window manager to create that window by name and show it. initPanel must run before
 * a click, or createPanel passes a null name. An optional child node found by initTips can be
 * shown or hidden with showTips. The static initButton finds the button under a parent, binds the
 * window type and decides whether the button starts visible.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
///     主界面上的按钮
/// </summary>
public class MainButton : QWButton
{
    private string _panelClassName;
    private GameObject _tips;

    #region Function;

    #region 初始化相关

    /// <summary>
    ///     初始化界面Class名称
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void initPanel<T>() where T : WindowBase
    {
        // ToString gives the full type name including any namespace, e.g. type Shop in namespace
        // UI gives "UI.Shop"; createPanel passes this string to createWindow.
        _panelClassName = typeof(T).ToString();
    }

    /// <summary>
    ///     查找Tips节点;
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void initTips(string path)
    {
        // If no child matches, _tips keeps its previous value, so showTips does nothing while it
        // is still null.
        var child = transform.FindChild(path);
        if (child != null)
        {
            _tips = child.gameObject;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void showTips(bool flag)
    {
        if (!SystemObjectEx.IsNullOrDestroyed(_tips))
        {
            _tips.SetActive(flag);
        }
    }

    #endregion;


    #region 响应事件相关

    /// <summary>
    ///     当界面按钮被点击时,响应自身的点击处理;
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void selfOnClick()
    {
        base.selfOnClick();
        createPanel();
    }

    /// <summary>
    ///     生成并显示对应的界面;
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void createPanel()
    {
        if (!SystemObjectEx.IsNullOrDestroyed(MainController.instance.windowMgr))
        {
            // createWindow may return null, and then nothing is shown.
            var panel = MainController.instance.windowMgr.createWindow<WindowBase>(_panelClassName, string.Empty, false, null);
            if (panel != null)
            {
                panel.show(true, true);
            }
        }
    }

    #endregion;

    #endregion;

    #region StaticFunction;

    /// <summary>
    ///     绑定按钮处理
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static MainButton initButton<T>(Transform parent, string path, SwitchDefine flag = SwitchDefine.None,
        bool defauleShow = false) where T : WindowBase
    {
        if (string.IsNullOrEmpty(path) || parent == null)
        {
            return null;
        }

        var btnImgMenu = UITools.findChild<MainButton>(parent, path, false);
        if (btnImgMenu == null)
        {
            return null;
        }

        btnImgMenu.initPanel<T>();
        // A switch flag overrides defauleShow: the button is active only when DataSwitch reports
        // the flag on; with None it stays hidden unless defauleShow is true.
        if (flag != SwitchDefine.None)
        {
            btnImgMenu.gameObject.SetActive(DataSwitch.instance.SwitchFlag(flag, false));
        }
        else
        {
            btnImgMenu.gameObject.SetActive(defauleShow);
        }

        return btnImgMenu;
    }

    #endregion;
}
