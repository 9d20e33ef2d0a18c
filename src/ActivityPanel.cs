/*
 * Requests the activity list when the panel starts. Each time the list-arrival UI event fires, it
 * rebuilds the button list and then focuses the button for activityType, which the owning window
 * sets.
 */
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine;

public class ActivityPanel : QWMonoBehaviour
{
    #region HideInspector
    [HideInInspector]
    public ActivityType activityType;
    #endregion

    #region Fields
    private ActivityButtonList _buttonList;
    #endregion

    #region Methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        _buttonList = TransformEx.FindChild<ActivityButtonList>(_transform, "TableList", false);
        // Runs on every arrival, so each response rebuilds the whole list before focusing.
        register(Event_UI.recvActivityToggleButtonList, (id_, param_) =>
        {
            _buttonList.Show();
            _buttonList.SetFocus(activityType);
        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Start()
    {
        WaitWindow.instance.hide();
        ActivityManager.instance.ReqActivityList();
    }
    #endregion
}
