/*
 * Table row showing one mail's title, sender and send time, which asks for that mail to be read
 * when its background button is clicked. init stores the row data, show copies it into the labels,
 * and clear drops it.
 */
using UnityEngine;
using ValbeRo;
using QWUI;
using UnityEngine.UI;

public class MailItemPanel : UITableItemBase {

    private QWText _title;

    private QWText _sender;

    private QWText _time;

    private QWData.MailItem _mailInfo;

    private QWButton _itemButton;

    public MailItemPanel(){
    }

    protected override void onAwake ()
    {
        _title = UITools.findChild<QWText>(transform,"MailTitle");

        _sender = UITools.findChild<QWText>(transform,"senderLabel");

        _time = UITools.findChild<QWText> (transform, "TimeLabel");

        _itemButton = transform.FindChild ("bg").GetComponent<QWButton> ();

        _itemButton.onClickFunc = OnMailClick;
    }

    public override void show ()
    {
        _title.text = _mailInfo.title;

        _sender.text = _mailInfo.senderName;

        _time.text = TransformTimeInfo ();
    }

    /// <summary>
    /// Reads the first 14 characters of sendTime as YYYYMMDDhhmmss and returns YYYY.MM.DD hh:mm:ss.
    /// Characters after the 14th are ignored, and a shorter or empty value gives an empty string.
    /// </summary>
    private string TransformTimeInfo()
    {
        if (StringTools.IsNullOrEmpty (_mailInfo.sendTime))
            return string.Empty;
        var strTime = _mailInfo.sendTime;
        if (strTime.Length >= 14)
        {
            var newTime = new System.Text.StringBuilder();
            newTime.Append(strTime.Substring(0, 4) + "." );
            newTime.Append(strTime.Substring(4, 2) + ".");
            newTime.Append(strTime.Substring(6, 2) + " ");
            newTime.Append(strTime.Substring(8, 2) + ":");
            newTime.Append(strTime.Substring(10, 2) + ":");
            newTime.Append(strTime.Substring(12, 2));
            return newTime.ToString();
        }
        return string.Empty;
    }

    private void OnMailClick()
    {
        MailManager.instance.SendReadMailReq (_mailInfo.mailId);
    }
    public override void clear ()
    {
        _mailInfo = null;
    }
    public override void init (object data)
    {
        // Data of any other type leaves the field null.
        _mailInfo = data as QWData.MailItem;
    }
}
