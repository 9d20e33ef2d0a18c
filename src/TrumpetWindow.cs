/*
 * Lets the player type and send a broadcast, checking a cooldown and the trumpet count before
 * sending. The cooldown start and length are stored in DataTrumpet, so onShow and onUpdate
 * recompute the remaining time from them and show the tips text while time remains. A send goes
 * out through ReqSendBroadcast. The recvSendBroad reply either starts a new cooldown from the
 * server's value or shows an error text chosen by the result code.
 */
using System;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using DaldaDor;
using QWData;

public class TrumpetWindow : WindowBase
{
    QWText _txtTips;
    InputField _msgInput;
    QWButton _btnSend;
    QWText _txtTrumpetCount;

    bool _bCoolDown = false;
    int _leftTime = 0;

    protected override void onAwake()
    {
        _txtTips = UITools.findChild<QWText>(_window, "Tips");
        _msgInput = UITools.findChild<InputField>(_window, "Msg");
        _btnSend = UITools.findChild<QWButton>(_window, "BtnSend");
        _btnSend.onClickFunc = OnBtnSendClick;
        _txtTrumpetCount = UITools.findChild<QWText>(_window, "BtnSend/TrumpetCount");

        _txtTips.gameObject.SetActive(false);
    }

    protected override void onStart()
    {
        register(Event_Commen.recvSendBroad, SendBroadResponse);
    }

    protected override void onShow()
    {
        base.onShow();

        // Remaining time is the stored cooldown length minus the span since BeginCoolTime, as
        // converted by getTimeByTicket. A result of exactly zero still sets _bCoolDown, and the
        // next onUpdate clears it.
        _leftTime = DataModule<DataTrumpet>.instance.CoolDownTime -
            (int)GlobalTool.getTimeByTicket(DateTime.Now.Ticks - DataModule<DataTrumpet>.instance.BeginCoolTime);

        _bCoolDown = _leftTime >= 0;

        _txtTrumpetCount.text = DataModule<DataUser>.instance.trumpetCount.ToString();
    }

    protected override void onUpdate()
    {
        base.onUpdate();

        if (_bCoolDown)
        {
            _leftTime = DataModule<DataTrumpet>.instance.CoolDownTime -
                (int)GlobalTool.getTimeByTicket(DateTime.Now.Ticks - DataModule<DataTrumpet>.instance.BeginCoolTime);

            // The tips stay visible only while time remains. Once the time reaches zero or below,
            // the flag drops and onUpdate stops recomputing.
            _txtTips.gameObject.SetActive(_leftTime > 0);

            if (_leftTime <= 0)
            {
                _bCoolDown = false;
            }
            else
            {
                _txtTips.text = string.Format(LanguageManager.getValue(126001), _leftTime);
            }
        }
    }

    void OnBtnSendClick()
    {
        if(_bCoolDown)
        {
            MessageNotify.instance.showMessageNotify(string.Format(LanguageManager.getValue(126001), _leftTime));
            return;
        }

        // Checks run in order: cooldown, trumpet count, then non-empty trimmed text. Each failure
        // shows a notice and nothing is sent.
        if(DataModule<DataUser>.instance.trumpetCount <= 0)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150836));
            return;
        }

        string strMsg = _msgInput.text.Trim();

        if (StringTools.IsNullOrEmpty(strMsg))
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(125019));
            return;
        }

        ReqSendBroadcast packet = new ReqSendBroadcast();
        packet.Request(strMsg);
    }

    void SendBroadResponse(int nEvent, object param)
    {
        SendBroadcastResultInfo vInfo = (SendBroadcastResultInfo)param;

        // A result of 0 means success. Any other result is used as a language key for the error
        // text, which is filled with the cooldown when it contains a {0} placeholder and replaced
        // by a generic text when empty.
        if (vInfo.result == 0)
        {
            StartCoolDown(vInfo.coolCd);

            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(160014));
            return;
        }

        string strMsg = LanguageManager.getValue(vInfo.result);

        if (strMsg.Contains("{0}"))
        {
            strMsg = string.Format(strMsg, vInfo.coolCd);
        }

        if (string.IsNullOrEmpty(strMsg))
        {
            strMsg = LanguageManager.getValue(160015);
        }

        MessageNotify.instance.showMessageNotify(strMsg);
    }

    void StartCoolDown(uint coolCd)
    {
        DataModule<DataTrumpet>.instance.CoolDownTime = (int)coolCd;
        DataModule<DataTrumpet>.instance.BeginCoolTime = DateTime.Now.Ticks;
        _bCoolDown = true;

        _txtTips.gameObject.SetActive(true);
        _txtTips.text = string.Format(LanguageManager.getValue(126001), DataModule<DataTrumpet>.instance.CoolDownTime);
        _txtTrumpetCount.text = DataModule<DataUser>.instance.trumpetCount.ToString();

        _msgInput.text = string.Empty;
    }
}
