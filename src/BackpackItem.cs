/*
 * Renders one backpack cell in a table. It shows the item name and its CDN icon, and broadcasts
 * the cell's item when tapped. The table calls init to hand over a BackpackInfo, then show reads
 * it, so show before init dereferences null. clear drops the reference so the cell can be reused.
 */
using System.Runtime.CompilerServices;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class BackpackItem : UITableItemBase
{
    private Text _txtItemName;
    private Image _img;
    private GameObject _goGount;
    private QWButton _btnItemClick;

    //display data
    private BackpackInfo _cellInfo;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        base.onAwake();
        _txtItemName = UITools.findChild<Text>(_transform, "BackpackItem/ItemName");
        _img = UITools.findChild<Image>(_transform, "BackpackItem/ItemIcon/ItemIcon");
        // Found directly without a null check. This gift message is hidden at awake, and nothing
        // in this class shows it again.
        _goGount = _transform.Find("BackpackItem/GiftMsg").gameObject;
        _goGount.SetActive(false);
        _btnItemClick = UITools.findChild<QWButton>(_transform, "BackpackItem");
        _btnItemClick.onClickFunc = OnBtnItemClick;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void clear()
    {
        _cellInfo = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void init(object data)
    {
        _cellInfo = (BackpackInfo)data;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void show()
    {
        _txtItemName.text = _cellInfo.itemName;
        ImageEx.SetCdnImage(_img, _cellInfo.itemUrl, true, true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnBtnItemClick()
    {
        // Listeners receive this cell's BackpackInfo as the payload; after clear it would be null.
        EventSystem.sendEvent(Event_UI.recvBackpackItemClick, _cellInfo);
    }
}
