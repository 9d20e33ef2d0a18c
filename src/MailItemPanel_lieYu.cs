/*
 * Toggle-based mail row showing a mail's title, sender and formatted send time. Turning its toggle
 * on records the mail as selected in mail data and requests that it be read. Its on state and
 * toggle group are taken from the row data each time show runs.
 */
using UnityEngine;
using ValbeRo;
using QWUI;
using UnityEngine.UI;

public class MailItemPanel_lieYu : UITableItemBase
{

    private QWText _title;
    private QWText _sender;
    private QWText _time;

    private QWData.MailItem _data;

    private Toggle _toggle;
    public MailItemPanel_lieYu()
    {
    }

    /// <summary>
    /// 初始化赋值
    /// </summary>
    protected override void onAwake()
    {
        _title = UITools.findChild<QWText>(transform, "MailTitle");

        _sender = UITools.findChild<QWText>(transform, "senderLabel");

        _time = UITools.findChild<QWText>(transform, "TimeLabel");

        _toggle = _transform.GetComponent<Toggle>();
        _toggle.onValueChanged.AddListener(OnToggChange);
    }

    public override void clear()
    {
        _data = null;
    }

    public override void init(object data)
    {
        _data = data as QWData.MailItem;
    }


    public override void show()
    {
        // The row stays hidden while its labels and toggle are rebound, and is shown again at the
        // end.
        _gameObject.SetActive(false);
        _title.text = _data.title;
        _sender.text = _data.senderName;
        _time.text = TransformTimeInfo();
        // Setting isOn raises onValueChanged when the value changes, so binding a row whose
        // isSelected is true runs OnToggChange and sends a read request.
        _toggle.isOn = _data.isSelected;
        _toggle.group = _data.toggleGroup;
        _gameObject.SetActive(true);
    }


    private void OnToggChange(bool isOn)
    {
        // Only turning on does anything; turning off, including when another toggle in the group
        // takes over, is ignored.
        if(isOn)
        {
            QWData.DataModule<QWData.DataMail>.instance.SetSelectedMailItem(_data.mailId);
            ValbeRo.ManagerBase<MailManager, IMailManager>.instance.SendReadMailReq(_data.mailId);
        }
    }


    private string TransformTimeInfo()
    {
        // Same conversion as in MailItemPanel: YYYYMMDDhhmmss becomes YYYY.MM.DD hh:mm:ss, and
        // shorter strings give an empty result.
        if (StringTools.IsNullOrEmpty(_data.sendTime))
            return string.Empty;
        string strTime = _data.sendTime;
        if (strTime.Length >= 14)
        {
            System.Text.StringBuilder newTime = new System.Text.StringBuilder();
            newTime.Append(strTime.Substring(0, 4) + ".");
            newTime.Append(strTime.Substring(4, 2) + ".");
            newTime.Append(strTime.Substring(6, 2) + " ");
            newTime.Append(strTime.Substring(8, 2) + ":");
            newTime.Append(strTime.Substring(10, 2) + ":");
            newTime.Append(strTime.Substring(12, 2));
            return newTime.ToString();
        }
        return string.Empty;
    }
}
