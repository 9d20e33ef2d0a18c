/*
 * Builds one toggle button per activity from DataActivity's list, reusing existing children of the
 * grid content and cloning the prefab only when there are more activities than children, then
 * hides any leftover children. Awake must have resolved the grid, toggle group and prefab before
 * Show runs. Show must run before SetFocus, because SetFocus looks buttons up in the type map that
 * Show fills, and falls back to the first button Show built.
 */
using QWData;
using ValbeRo;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class ActivityButtonList : QWMonoBehaviour
{
    #region Fields
    private GridLayoutGroup _grid;
    private GameObject _prefab;
    private ToggleGroup _toggleGroup;
    /// <summary>
    /// Keyed by each activity's config type; if two activities share a type, the later one
    /// overwrites the entry while both buttons stay visible.
    /// </summary>
    private Dictionary<ActivityType, ActivityButton> _dictButton = new Dictionary<ActivityType, ActivityButton>();
    /// <summary>
    /// Set to the first button built by the latest Show; SetFocus falls back to it.
    /// </summary>
    private ActivityButton _firstButton;
    #endregion

    #region Methods
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        _grid = UITools.findChild<GridLayoutGroup>(_transform, "Viewport/Content", false);
        _toggleGroup = _transform.GetComponent<ToggleGroup>();
        // Fetched once; Show clones it only when the grid has fewer children than activities.
        _prefab = PoolManager.instance.getGameObject("UIItem/ActivityToggleButton", 20);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetFocus(ActivityType type)
    {
        // An unknown type, such as Unkwon from the window, focuses the first button instead; with
        // no buttons built, nothing is focused.
        if (_dictButton.ContainsKey(type))
        {
            _dictButton[type].SetOn();
        }
        else
        if (!_firstButton.IsNullOrDestroyed())
        {
            _firstButton.SetOn();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Show()
    {
        // Reset so that no button from an earlier call can be focused.
        _dictButton.Clear();
        _firstButton = null;

        var listActivity_ = DataActivity.instance.GetActivityList();
        // Counts only the activities kept, so children are filled without gaps; with four
        // activities and one skipped, children 0 to 2 are used.
        var count_ = 0;
        for (var i = 0; i < listActivity_.Length; ++i)
        {
            var activity_ = listActivity_[i];
            if (activity_.IsNullOrDestroyed()) continue;

            GameObject item_;
            // With three children and five activities, children 0 to 2 are reused and two new
            // items are cloned under the grid.
            if (count_ < _grid.transform.childCount)
            {
                item_ = _grid.transform.GetChild(count_).gameObject;
            }
            else
            {
                item_ = Instantiate(_prefab, _grid.transform);
            }

            // Reset so every item, reused or new, sits at the layout origin with unit scale.
            item_.transform.localPosition = Vector3.zero;
            item_.transform.localScale = Vector3.one;
            item_.SetActive(true);

            var button_ = item_.GetComponent<ActivityButton>();
            if (button_ == null)
            {
                button_ = item_.AddComponent<ActivityButton>();
            }
            // Joins the list's shared ToggleGroup so the buttons behave as one group.
            button_.toggleGroup = _toggleGroup;

            button_.Init(activity_);
            _dictButton[activity_.config.type] = button_;

            if (_firstButton.IsNullOrDestroyed())
            {
                _firstButton = button_;
            }

            ++count_;
        }

        // With five children and three activities, children 3 and 4 are deactivated, not
        // destroyed, so a later Show can reuse them.
        while (count_ < _grid.transform.childCount)
        {
            _grid.transform.GetChild(count_).gameObject.SetActive(false);
            ++count_;
        }
    }
    #endregion
}
