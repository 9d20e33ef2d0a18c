/*
 * Declares the check-in reward window's parts: a background rect, a scroll view with a table view,
 * an item prefab, two summary texts and a grid layout.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CheckinRewardWindow : WindowBase
{
    private RectTransform _backgoundRT;

    private ScrollRect _scrollRect;

    private UITableView _uiTableView;

    private GameObject _itemPrefab;

    private QWText _txtSumCheckinTip;

    private QWText _txtSumCheckinDate;

    private GridLayoutGroup _gridLayoutGroup;
}
