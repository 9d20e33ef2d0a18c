/*
 * Hosts ActivityPanel in a window. The window data, an int, chooses which activity type to focus,
 * and missing data counts as 0. Closing the window clears DataActivity.
 */
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ActivityWindow : WindowBase
{
    #region Fields
    private ActivityPanel _activityPanel;
    #endregion

    #region Methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        _activityPanel = _window.gameObject.GetComponent<ActivityPanel>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onStart()
    {
        var index_ = 0;
        if (!_data.IsNullOrDestroyed())
        {
            index_ = (int)_data;
        }
        // Unkwon is given as the fallback; the panel's list handler reads this type when it calls
        // SetFocus.
        _activityPanel.activityType = GlobalTool.getEnumValue<ActivityType>(index_, ActivityType.Unkwon);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onClose()
    {
        base.onClose();
        // Runs after the base close handling.
        DataActivity.instance.clear();
    }
    #endregion
}
