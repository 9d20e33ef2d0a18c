/*
 * Controls the login and top-up claim buttons of the seven-day panel. RefreshButton compares the
 * selected day with the module's current day and the stored status values to show each button as
 * available, received, not yet reached or expired. A click sends a reward request with index 0 for
 * login or 1 for top-up. It then marks the button and the local item status as received without
 * waiting for a reply.
 */
using QWData;
using ValbeRo;
using DaldaDor;
using UnityEngine;

public partial class SevenDaysRewardBtn
{
    /// <summary>
    /// Cached by RefreshButton; the click handlers index the item list with it, so RefreshButton
    /// must run before any click.
    /// </summary>
    public int _currentDay;

    private QWButton _btnReward1;

    private QWButton _btnReward2;

    /// <summary>
    /// The first button claims the login reward, the second the top-up reward.
    /// </summary>
    public SevenDaysRewardBtn(Transform root)
    {
        this._btnReward1 = UITools.findChild<QWButton>(root, "BtnReward1");
        this._btnReward2 = UITools.findChild<QWButton>(root, "BtnReward2");
        this._btnReward1.onClickFunc = this.onBtnPrize;
        this._btnReward2.onClickFunc = this.onBtnCharge;
    }

    public void RefreshButton(int selectDay)
    {
        this._currentDay = DataModule<DataActivitySevenDays>.instance._currentDay;
        // Past days, or a current day outside 1..7, show both buttons as expired, except that a
        // status of 2 shows that reward as received. For example, current day 3 with day 2
        // selected is expired.
        if (this._currentDay > selectDay || this._currentDay > 7 || this._currentDay < 1)
        {
            this.SetBtnsStatusTo(REWARDBTN_STATUS.EXPIRED);
            if (DataActivitySevenDays._data._itemList[selectDay - 1].status1 == 2)
            {
                this.SetBtnStatus(this._btnReward1, REWARDBTN_STATUS.RECEIVED);
            }
            if (DataActivitySevenDays._data._itemList[selectDay - 1].status2 == 2)
            {
                this.SetBtnStatus(this._btnReward2, REWARDBTN_STATUS.RECEIVED);
            }
        }
        else if (this._currentDay == selectDay)
        {
            this.SetBtnsStatusTo(REWARDBTN_STATUS.AVAILABLE);
            // When the player has not topped up enough, the second button stays enabled but gets a
            // different label; clicking it then opens the charge guide. A later received status
            // overrides this label.
            if (DataModule<DataActivitySevenDays>.instance._currentCharge < DataActivitySevenDays._data._itemList[this._currentDay - 1].rechargeNum)
            {
                this._btnReward2.Text.text = LanguageManager.getValue(180104011);
            }
            if (DataActivitySevenDays._data._itemList[this._currentDay - 1].status1 == 2)
            {
                this.SetBtnStatus(this._btnReward1, REWARDBTN_STATUS.RECEIVED);
            }
            if (DataActivitySevenDays._data._itemList[this._currentDay - 1].status2 == 2)
            {
                this.SetBtnStatus(this._btnReward2, REWARDBTN_STATUS.RECEIVED);
            }
        }
        else
        {
            // Days after the current day cannot be claimed yet.
            this.SetBtnsStatusTo(REWARDBTN_STATUS.NOTARRIVAL);
        }
    }

    public void SetBtnsStatusTo(REWARDBTN_STATUS type)
    {
        this.SetBtnStatus(this._btnReward1, type);
        this.SetBtnStatus(this._btnReward2, type);
    }

    private void onBtnPrize()
    {
        if (DataModule<DataActivitySevenDays>.instance.isActivityEnd)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(151012), string.Empty, false, true);
            return;
        }
        // The local status is set to 2 right after the request is sent, so the button stays
        // disabled until the next refresh.
        ReqmsgBase.getNewItem<ReqSevenDaysReward>().req(0);
        this.SetBtnStatus(this._btnReward1, REWARDBTN_STATUS.RECEIVED);
        DataActivitySevenDays._data._itemList[this._currentDay - 1].status1 = 2;
    }

    private void onBtnCharge()
    {
        if (!DataModule<DataActivitySevenDays>.instance.isActivityEnd)
        {
            // Only a top-up at or above the day's requirement sends the claim; otherwise the
            // player is sent to the payment guide.
            if (DataModule<DataActivitySevenDays>.instance._currentCharge >= DataActivitySevenDays._data._itemList[this._currentDay - 1].rechargeNum)
            {
                ReqmsgBase.getNewItem<ReqSevenDaysReward>().req(1);
                this.SetBtnStatus(this._btnReward2, REWARDBTN_STATUS.RECEIVED);
                DataActivitySevenDays._data._itemList[this._currentDay - 1].status2 = 2;
            }
            else
            {
                MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoChargeGuide();
            }
        }
        else
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.OK), null);
            MessageNotify.instance.showNotify(LanguageManager.getValue(151012), string.Empty, false, true);
        }
    }

    private void SetBtnStatus(QWButton btn, REWARDBTN_STATUS type)
    {
        // AVAILABLE is the only state that leaves a button enabled; every other state disables it
        // and sets its own localized label.
        switch (type)
        {
            case REWARDBTN_STATUS.AVAILABLE:
                btn.SetEnable(true);
                btn.Text.text = LanguageManager.getValue(180104014);
                break;
            case REWARDBTN_STATUS.RECEIVED:
                btn.SetEnable(false);
                btn.Text.text = LanguageManager.getValue(150245);
                break;
            case REWARDBTN_STATUS.NOTARRIVAL:
                btn.SetEnable(false);
                btn.Text.text = LanguageManager.getValue(180104012);
                break;
            case REWARDBTN_STATUS.EXPIRED:
                btn.SetEnable(false);
                btn.Text.text = LanguageManager.getValue(180104013);
                break;
        }
    }
}
