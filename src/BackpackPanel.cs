/*
 * Lists the items from DataBackpack in a table, or shows a tip text instead when the list is
 * empty. Awake builds the first view, and Start subscribes so every backpack-list change event
 * rebuilds it through the same InitView path.
 */
using System.Runtime.CompilerServices;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class BackpackPanel : QWMonoBehaviour
{
    private GameObject _goTableList;
    private UITable _tableList;
    private GameObject _goTips;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        _goTableList = _transform.Find("TableList").gameObject;
        _tableList = _transform.Find("TableList/Viewport/Content").GetComponent<UITable>();
        _tableList.SetItemPrefab("UIItem/BackpackItem", "BackpackItemCell");
        _goTips = _transform.Find("Text").gameObject;
        // Start from the empty state; InitView immediately overrides these based on the actual
        // count.
        _goTableList.SetActive(false);
        _goTips.SetActive(true);
        InitView();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Start()
    {
        register(Event_UI.recvBackpackListChange, BackpackListChange);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitView()
    {
        var list = DataModule<DataBackpack>.instance.GetBackpackList();
        var count = list.Count;
        var isTableActive = count > 0;
        _goTableList.SetActive(isTableActive);
        _goTips.SetActive(!isTableActive);
        // Called even for an empty list, so the hidden table is still reset to zero rows.
        _tableList.ShowTable(list.ToArray());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void BackpackListChange(int id, object param)
    {
        InitView();
    }
}
