/*
 * Shows one timed gift slot as a table cell: its time range, reward gold and a button state taken
 * from the slot's status. init stores the data, and show formats it and toggles the buttons.
 * Clicking the claim button asks the manager to send a claim request to the server.
 */
using System.Text;

using ValbeRo;
using QWData;


public class SharpTimeGiftItem : UITableItemBase
{
    QWText _timeText;
    QWText _rewardText;
    QWButton _btnAccepted;
    QWButton _btnAccept;
    QWText _acceptedButtonText;
    SharpTimeGiftCellData _data = null;

    /// <summary>
    /// Finds the child widgets by fixed paths. Only the claim button gets a click handler here.
    /// </summary>
    protected override void onAwake()
    {
        _timeText = transform.FindChild("TimeText").GetComponent<QWText>();
        _rewardText = transform.FindChild("Reward/RewardText").GetComponent<QWText>();
        _btnAccepted = transform.FindChild("AcceptedButton").GetComponent<QWButton>();
        _btnAccept = transform.FindChild("AcceptButton").GetComponent<QWButton>();
        _acceptedButtonText = _btnAccepted.transform.FindChild("QWText").GetComponent<QWText>();
        _btnAccept.onClickFunc = OnBtnAcceptClick;
    }

    public override void clear()
    {
        _data = null;
    }

    /// <summary>
    /// Any object that is not a SharpTimeGiftCellData becomes null, so show then does nothing.
    /// </summary>
    public override void init(object data)
    {
        _data = data as SharpTimeGiftCellData;
    }

    public override void show()
    {
        if (SystemObjectEx.IsNullOrDestroyed(_data)) {
            return;
        }
        _timeText.text = TransformTimeInfo(_data.time);
        _rewardText.text = _data.reward.ToString();
        RefreshCellBtn();
    }

    /// <summary>
    /// Notdue hides both buttons. Expire and Receiveed show the disabled-style button with their
    /// own text, and CanReceive shows only the claim button. None hits default and leaves the
    /// buttons as they were.
    /// </summary>
    void RefreshCellBtn()
    {
        switch (_data.status) {
        case SharpTimeGiftCellData.Status.Notdue:
            _btnAccept.gameObject.SetActive(false);
            _btnAccepted.gameObject.SetActive(false);
            break;
        case SharpTimeGiftCellData.Status.Expire:
            _btnAccept.gameObject.SetActive(false);
            _acceptedButtonText.text = LanguageManager.getValue(150081);
            _btnAccepted.gameObject.SetActive(true);
            break;
        case SharpTimeGiftCellData.Status.Receiveed:
            _btnAccept.gameObject.SetActive(false);
            _acceptedButtonText.text = LanguageManager.getValue(150245);
            _btnAccepted.gameObject.SetActive(true);
            break;
        case SharpTimeGiftCellData.Status.CanReceive:
            _btnAccept.gameObject.SetActive(true);
            _btnAccepted.gameObject.SetActive(false);
            _acceptedButtonText.text = LanguageManager.getValue(150244);
            break;
        default:
            break;
        }
    }

    /// <summary>
    /// Needs at least 13 characters. It reads characters 0–5 and 7–12 as two hhmmss groups and
    /// skips character 6. Example: "080000X120000" becomes "08:00:00-12:00:00". Shorter or empty
    /// input gives an empty string.
    /// </summary>
    string TransformTimeInfo(string timeInfo)
    {
        if (StringTools.IsNullOrEmpty(timeInfo)) {
            return string.Empty;
        }
        if (timeInfo.Length < 13) {
            return string.Empty;
        }
        StringBuilder outInfo = new StringBuilder();
        outInfo.Append(timeInfo.Substring(0, 2) + ":");
        outInfo.Append(timeInfo.Substring(2, 2) + ":");
        outInfo.Append(timeInfo.Substring(4, 2));
        outInfo.Append("-");
        outInfo.Append(timeInfo.Substring(7, 2) + ":");
        outInfo.Append(timeInfo.Substring(9, 2) + ":");
        outInfo.Append(timeInfo.Substring(11, 2));
        return outInfo.ToString();
    }

    /// <summary>
    /// Sends the claim without checking this cell's status or key. The server decides which slot is
    /// claimed.
    /// </summary>
    void OnBtnAcceptClick()
    {
        ManagerBase<SharpTimeGiftManager, ISharpTimeGiftManager>.instance.SendReceiveSharpTimeGift();
    }

    void OnBtnAcceptedClick()
    {
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK));
        MessageNotify.instance.showNotify(130164, 0);
    }
}
