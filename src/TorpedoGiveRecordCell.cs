/*
 * Shows one row of a gift record table. The table hands the record to init, and show fills the
 * row: the direction markers and the signed count depend on whether the record was received or
 * given, followed by nickname, ID, the item icon looked up by item type, and the time.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using System;

public class TorpedoGiveRecordCell : UITableItemBase
{
    Text _txtNick;
    Text _txtUin;
    Text _txtCount;
    Text _txtTime;
    Image _imgIcon;
    GameObject _goReceive;
    GameObject _goGive;
    PresentPropsRecordInfo _cellModel;
    protected override void onAwake()
    {
        base.onAwake();
        _txtUin = UITools.findChild<Text>(_transform, "ID");
        _txtNick = UITools.findChild<Text>(_transform, "Nick");
        _txtCount = UITools.findChild<Text>(_transform, "Count");
        _txtTime = UITools.findChild<Text>(_transform, "Time");
        _imgIcon = UITools.findChild<Image>(_transform, "TorpedoIcon");
        _goReceive = _transform.Find("Receive").gameObject;
        _goGive = _transform.Find("Give").gameObject;
    }

    public override void clear()
    {
        _cellModel = null;
    }

    public override void init(object data)
    {
        // The cast throws if anything other than a PresentPropsRecordInfo is passed.
        _cellModel = (PresentPropsRecordInfo) data;
    }

    public override void show()
    {
        // A record of neither type leaves both markers and the count text as the row's previous
        // use set them.
        if (_cellModel.recordType == PresentRecodeType.Type_Receive)
        {
            _goReceive.SetActive(true);
            _goGive.SetActive(false);
            _txtCount.text = string.Format("+{0}", _cellModel.num);
        }
        else if (_cellModel.recordType == PresentRecodeType.Type_Give)
        {
            _goReceive.SetActive(false);
            _goGive.SetActive(true);
            _txtCount.text = string.Format("-{0}",_cellModel.num);
            
        }
        _txtNick.text = _cellModel.nick;
        _txtUin.text = string.Format("ID:{0}", _cellModel.uin);
        PropsInfo info = QWData.DataModule<DataProps>.instance.GetPropsInfoByItemTypeID(_cellModel.itemTypeId);
        // When no props entry matches the item type, the icon keeps its previous picture.
        if (info != null)
            ImageEx.setPic(_imgIcon, "Atlas/Shop/Shop", info.propsIcon);
        // The record time is a Unix timestamp, converted to a DateTime before being printed as
        // date and time.
        DateTime date = GlobalTool.UnixTimestampToDateTime(_cellModel.time);
        _txtTime.text = date.ToString("yyyy-MM-dd  HH:mm:ss");
    }
}
