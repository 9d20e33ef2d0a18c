/*
 * A table row that shows one stored recipient's numeric ID and, when its back button is pressed,
 * broadcasts that row's record as the selection event's parameter. The owner calls init to store
 * the record, show to write it to the label and clear to drop it. show must follow init, because
 * it reads the record without a null check.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using System.Runtime.CompilerServices;

public class GiveIDHistoryItem : UITableItemBase
{
    private Text _textID;
    private QWButton _btnBack;
    private DataGiveIDHistory.UserInfo _cellModel;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GiveIDHistoryItem()
    { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void onAwake()
    {
        base.onAwake();
        _textID = UITools.findChild<Text>(_transform, "Text");
        _btnBack = UITools.findChild<QWButton>(_transform, "BtnBack");
        // The handler reads _cellModel when clicked, not at wiring time, so it sends whichever
        // record is current then.
        _btnBack.onClickFunc = OnBtnBackClick;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnBtnBackClick()
    {
        // After clear this sends null as the event parameter.
        EventSystem.sendEvent(Event_UI.recvSelectGiveIdNotify, _cellModel);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void clear()
    {
        _cellModel = null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void init(object data)
    {
        _cellModel = (DataGiveIDHistory.UserInfo)data;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void show()
    {
        _textID.text = _cellModel.giveUin.ToString();
    }
}
