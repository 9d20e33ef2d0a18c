/*
 * Shows the seven-day activity prize panel for one selected day: the login reward amount, the
 * top-up reward's name and icon, the required and current top-up amounts, and a countdown to the
 * day's end. Init must run first, since it finds the scene objects and creates the
 * SevenDaysRewardBtn that Refresh drives. Refresh clamps the selected day, updates the claim
 * buttons, loads the rewards through asynchronous callbacks and redraws the countdown. onUpdate
 * redraws the countdown as time passes. When the countdown drops below zero, it requests fresh
 * login data and pauses until a newer receive time appears on the shared DataActivitySevenDays
 * module.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using DaldaDor;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class SevenDaysPrize : QWMonoBehaviour
{
    public SevenDaysRewardBtn _rewardBtn;

    [HideInInspector]
    public int selectDay;

    [HideInInspector]
    public int currentDay;

    private GameObject _prizeIcon1;

    private GameObject _prizeIcon2;

    private QWText _currentChargeQWText;
    private Image _prizeImage2;

    private Text _prizeName1;

    private Text _prizeName2;

    private Text _prizeChargeText;

    /// <summary>
    /// Seconds left in the current day, as reported by the data module when it was last received.
    /// </summary>
    private int _countdownTime;

    /// <summary>
    /// Seconds left after subtracting the time elapsed since that data arrived; CheckDayChange
    /// reads it.
    /// </summary>
    private int _setTime;

    private float _timeCount;

    private float _timeTicker;

    /// <summary>
    /// Set while a data request for the next day is outstanding; _dayChangeRecvTime holds the
    /// receive time seen when it was sent.
    /// </summary>
    private bool _dayChangePending;

    private DateTime _dayChangeRecvTime;

    public void Init()
    {
        this._rewardBtn = new SevenDaysRewardBtn(base.transform);
        GameObject gameObject = GameObject.Find("ChargeQWText");
        this._currentChargeQWText = gameObject.GetComponent<QWText>();
        this._prizeIcon1 = GameObject.Find("PrizeLogin");
        this._prizeIcon2 = GameObject.Find("PrizeCharge");
        // Both reward names use the same child name; only their parent objects differ.
        this._prizeName1 = this._prizeIcon1.transform.FindChild("MoneyText1").GetComponent<QWText>();
        this._prizeName2 = this._prizeIcon2.transform.FindChild("MoneyText1").GetComponent<QWText>();
        this._prizeImage2 = this._prizeIcon2.transform.FindChild("Icon").GetComponent<Image>();
        this._prizeChargeText = this._prizeIcon2.transform.FindChild("MoneyText").GetComponent<QWText>();
    }

    public void Refresh()
    {
        // Keeps selectDay within 1..7 because it indexes the item list as selectDay - 1; for
        // example 0 becomes 1 and 9 becomes 7.
        this.selectDay = Mathf.Min(Mathf.Max(this.selectDay, 1), 7);
        this._rewardBtn.RefreshButton(this.selectDay);
        this.RefreshPrize();
        this.RefreshTime();
    }

    public void RefreshPrize()
    {
        List<SevenDaysItem> itemList = DataActivitySevenDays._data._itemList;
        // getReward answers through a callback, so these labels may be filled after RefreshPrize
        // has returned.
        ManagerBase<RewardManager, IRewardManager>.instance.getReward(itemList[this.selectDay - 1].rewardId1, delegate(RewardData x)
        {
            this._prizeName1.text = x.rewardItem.amount + LanguageManager.getValue(150025);
        });
        ManagerBase<RewardManager, IRewardManager>.instance.getReward(itemList[this.selectDay - 1].rewardId2, delegate(RewardData x)
        {
            if (x.rewardItem.type == RewardData.RewardType.Item)
            {
                // Item rewards need a second backpack lookup for their name and icon; the null
                // check inside handles a label that has been destroyed before the reply.
                uint itemId = (uint)x.rewardItem.data;
                ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(itemId, delegate (BackpackItemInfo y)
                {
                    if (this._prizeName2 == null)
                    {
                        return;
                    }
                    this._prizeName2.text = y.itemName;
                    // A pngUrl containing "http" is loaded from the CDN, and any other value is
                    // taken as a sprite name in the shop atlas.
                    if (y.pngUrl.Contains("http"))
                    {
                        ImageEx.SetCdnImage(this._prizeImage2, y.pngUrl, true, true);
                        return;
                    }
                    ImageEx.setPic(this._prizeImage2, "Atlas/Shop/Shop", y.pngUrl);
                });
                return;
            }
            // Any reward that is not an item is treated as a currency and drawn from that
            // currency's own atlas and image.
            Currency currency = x.rewardItem.data as Currency;
            this._prizeName2.text = x.rewardItem.amount + LanguageManager.getValue(150025);
            ImageEx.setPic(this._prizeImage2, currency.atlas, currency.resImage);
        });
        // The required top-up amount is coloured FFFF00 through setRGB before it is placed in the
        // localized template.
        this._prizeChargeText.text = string.Format(LanguageManager.getValue(180104010), StringTools.setRGB(itemList[this.selectDay - 1].rechargeNum.ToString(), "FFFF00"));
        this._currentChargeQWText.text = string.Format(LanguageManager.getValue(180104008), DataModule<DataActivitySevenDays>.instance._currentCharge);
    }

    public void ShowTime(string timeStr)
    {
        // The Time child is looked up again on every call instead of being cached.
        QWText component = this._prizeIcon2.transform.FindChild("Time").GetComponent<QWText>();
        component.text = timeStr;
    }

    private void RefreshTime()
    {
        if (DataModule<DataActivitySevenDays>.instance.isPrizeAvailable())
        {
            if (DataModule<DataActivitySevenDays>.instance.isActivityEnd)
            {
                this.ShowTime(string.Empty);
                return;
            }
            // Remaining seconds are the countdown minus the seconds since it was received. For
            // example, 7200 received 30 seconds ago gives 7170, shown as 01:59:30 (7170/3600 = 1,
            // 3570/60 = 59, remainder 30).
            this._countdownTime = DataModule<DataActivitySevenDays>.instance._countDownTime;
            int num = this._countdownTime;
            TimeSpan timeSpan = DateTime.Now - DataModule<DataActivitySevenDays>.instance.recvTime;
            this._setTime = num - (int)timeSpan.TotalSeconds;
            int num2 = this._setTime / 3600;
            int num3 = this._setTime % 3600 / 60;
            int num4 = this._setTime % 3600 % 60;
            string text = string.Format(LanguageManager.getValue(150824) + "{0:D2}:{1:D2}:{2:D2}", num2, num3, num4);
            // The countdown is shown only while the player is viewing the current day; every other
            // day shows an empty label.
            if (this.currentDay == this.selectDay)
            {
                this.ShowTime(text);
            }
            else
            {
                this.ShowTime(string.Empty);
            }
        }
        else
        {
            this.ShowTime(string.Empty);
        }
    }

    protected override void onUpdate()
    {
        base.onUpdate();
        // Once the activity has ended, no more countdown refreshes or day-change requests happen.
        if (DataModule<DataActivitySevenDays>.instance.isActivityEnd)
        {
            return;
        }
        if (this.CheckDayChange())
        {
            return;
        }
        // The countdown is redrawn each time the accumulated frame time reaches _timeCount, and
        // then the accumulator restarts.
        this._timeTicker += Time.deltaTime;
        if (this._timeTicker >= this._timeCount)
        {
            this.RefreshTime();
            this._timeTicker = 0f;
        }
    }

    /// <summary>
    /// Returns true once the countdown has gone negative, meaning the day has ended and fresh data
    /// was requested, and keeps returning true until that data has been received.
    /// </summary>
    private bool CheckDayChange()
    {
        if (this._dayChangePending)
        {
            // An unchanged receive time means the requested data has not arrived yet, so updates
            // stay paused.
            if (DataModule<DataActivitySevenDays>.instance.recvTime == this._dayChangeRecvTime)
            {
                return true;
            }
            this._dayChangePending = false;
        }
        if (this._setTime >= 0)
        {
            return false;
        }
        // Resetting to zero stops a stale negative value from sending a second request as soon as
        // the pause ends, before RefreshTime has recomputed it.
        this._setTime = 0;
        // A current day above 6 or below 1 means the countdown that just ran out was the last one,
        // so the activity is marked ended.
        if (this.currentDay > 6 || this.currentDay < 1)
        {
            DataModule<DataActivitySevenDays>.instance.isActivityEnd = true;
        }
        this._dayChangePending = true;
        this._dayChangeRecvTime = DataModule<DataActivitySevenDays>.instance.recvTime;
        ReqmsgBase.getNewItem<ReqSevenDaysLoginData>().req();
        return true;
    }
}
