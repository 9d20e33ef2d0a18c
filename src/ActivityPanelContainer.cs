/*
 * Swaps in the panel for an activity when the changeActivityPanel UI event arrives. The event
 * parameter is an int activity type, which is resolved through the config. If the config entry
 * exists and differs from the current type, the config's prefab path is cloned, the previous panel
 * is destroyed and the new one is parented here. The new panel receives its type through
 * ActivityPanelBase. _curPanel and _curType hold the single panel currently shown.
 */
using QWData;
using ValbeRo;
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ActivityPanelContainer : QWMonoBehaviour
{
    #region Fields
    private GameObject _curPanel;
    private ActivityType _curType;
    #endregion

    #region Methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Start()
    {
        register(Event_UI.changeActivityPanel, OnChangePanel);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnChangePanel(int id, object param)
    {
        // The parameter must be a boxed int for this unboxing cast.
        var type_ = (int)param;
        var activityConfigItem_ = DataActivityConfig.instance.GetActivityConfig(type_);
        if (activityConfigItem_.IsNullOrDestroyed())
        {
            return;
        }

        // A request for the panel already shown does nothing, so repeating the same selection does
        // not reload it.
        if (activityConfigItem_.type == _curType)
        {
            return;
        }

        // The wait window wraps the load, which finishes within this call.
        WaitWindow.instance.show(0f, false, null);
        LoadPanel(activityConfigItem_.type, activityConfigItem_.strWndPrebPath);
        WaitWindow.instance.hide();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadPanel(ActivityType type, string path)
    {
        var panel_ = ResourceManager.instance.getResourceClone(path);
        // If cloning fails, the current panel and type stay as they were.
        if (panel_.IsNullOrDestroyed())
        {
            return;
        }

        if (!_curPanel.IsNullOrDestroyed())
        {
            // The old panel is destroyed only after the new clone has succeeded.
            UnityEngine.Object.Destroy(_curPanel);
            _curPanel = null;
        }

        _curPanel = panel_;
        _curType = type;
        UITools.addChild(_transform, _curPanel, true);

        // A panel without ActivityPanelBase stays shown but is given no type.
        var activityPanelBase = _curPanel.GetComponent<ActivityPanelBase>();
        if (activityPanelBase.IsNullOrDestroyed())
        {
            return;
        }

        activityPanelBase.activityType = type;
    }
    #endregion
}
