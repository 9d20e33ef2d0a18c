/*
 * Renders one mystery shop goods entry in a UI table and reacts to taps on it according to the
 * goods status. init stores the GoodsModel, show fills in name and icon and activates the one
 * status panel that matches the status, and clear forgets the model. For the timed statuses, show
 * starts a repeating RefreshTime tick that redraws the countdown or restock progress. Each tick
 * then calls CheckStatus, which asks MysteryShopManager to reload the goods list once that
 * countdown reaches zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class MysteryShopItem : UITableItemBase
{
    private QWButton _btnItemBack;

    /// <summary>
    /// 商品名称
    /// </summary>
    private QWText _txtGoodsName;

    /// <summary>
    /// 商品图片
    /// </summary>
    private Image _imgGoodsIcon;

    /// <summary>
    /// 货币当前价格版面
    /// </summary>
    private GameObject _goCurrentPrice;

    /// <summary>
    /// 货币现购价文本
    /// </summary>
    private QWText _txtCurOriginalPrice;

    /// <summary>
    /// 彩票当前价格版面
    /// </summary>
    private GameObject _goPrice;

    /// <summary>
    /// 购买所需货币文本
    /// </summary>
    private QWText _txtMoney;

    /// <summary>
    /// 购买所需彩票文本
    /// </summary>
    private QWText _txtLotteryPrice;

    /// <summary>
    /// 折后价版面显隐
    /// </summary>
    private GameObject _goDiscountPrice;

    /// <summary>
    /// 可补货按钮
    /// </summary>
    private GameObject _goReplenishment;

    /// <summary>
    /// 进度条
    /// </summary>
    private Slider _sliderReplenishment;

    /// <summary>
    /// 剩余补货时间
    /// </summary>
    private QWText _txtReplenishmentTime;

    /// <summary>
    /// 即将上架
    /// </summary>
    private GameObject _goShelvesUp;

    /// <summary>
    /// 距离开售时间
    /// </summary>
    private QWText _txtShelvesUp;

    /// <summary>
    /// 已下架
    /// </summary>
    private GameObject _goShelvesDown;

    /// <summary>
    /// 货架剩余时间
    /// </summary>
    private QWText _txtShelvesDown;

    /// <summary>
    /// 是否可购买
    /// </summary>
    private GameObject _goShelves;
    /// <summary>
    /// 商品数据
    /// </summary>
    private QWData.GoodsModel _goodsModel;

    protected override void onAwake()
    {
        base.onAwake();

        _btnItemBack = UITools.findChild<QWButton>(_transform, "ItemBack");
        // Taps on the whole item background are routed to OnItemClick, which branches on the
        // model's status.
        _btnItemBack.onClickFunc = OnItemClick;
        _txtGoodsName = UITools.findChild<QWText>(_transform, "ItemBack/GoodsName");
        _imgGoodsIcon = UITools.findChild<Image>(_transform, "ItemBack/GoodsIcon");
        // Transform.Find returns null for a missing path, so each of these lookups throws unless
        // the prefab contains exactly this child hierarchy.
        _goCurrentPrice = _transform.Find("ItemBack/GoodsPrice/CurrentPrice").gameObject;
        _txtCurOriginalPrice = _transform.Find("ItemBack/GoodsPrice/CurrentPrice/Original").GetComponent<QWText>();
        _goPrice = _transform.Find("ItemBack/GoodsPrice/Price").gameObject;
        _txtMoney = _transform.Find("ItemBack/GoodsPrice/Price/Money").GetComponent<QWText>();
        _txtLotteryPrice = _transform.Find("ItemBack/GoodsPrice/Price/Original").GetComponent<QWText>();

        _goDiscountPrice = _transform.Find("ItemBack/GoodsPrice/DiscountPrice").gameObject;
        _goReplenishment = _transform.Find("ItemBack/GoodsPrice/Replenishment").gameObject;
        _sliderReplenishment = _transform.Find("ItemBack/GoodsPrice/Replenishment/Progress").GetComponent<Slider>();
        _txtReplenishmentTime = _transform.Find("ItemBack/GoodsPrice/Replenishment/Progress/LeftTime").GetComponent<QWText>();

        _goShelvesUp = _transform.Find("ItemBack/GoodsPrice/ShelvesUp").gameObject;

        _goShelvesDown = _transform.Find("ItemBack/GoodsPrice/ShelvesDown").gameObject;
        
        _goShelves = _transform.Find("ItemBack/GoodsPrice/Shelves").gameObject;
    }

    private void OnItemClick()
    {
        // Statuses not listed here do nothing when tapped.
        switch((QWData.GoodsStatus)_goodsModel.status)
        {
            case QWData.GoodsStatus.Available:
            // Available and delisted goods both just broadcast the model so a listener can open
            // the purchase flow.
            case QWData.GoodsStatus.ShelvesDown:
                EventSystem.sendEvent(Event_UI.recvOnGoodsItemClick, _goodsModel);
                break;
            case QWData.GoodsStatus.ShelvesUp:
                // The Cancel-slot button is bound to GoCharge, and the OK button gets no callback.
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), GoCharge);
                MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK));
                MessageNotify.instance.showNotify(LanguageManager.getValue(130606), string.Empty, false, true);
                break;
            case QWData.GoodsStatus.Replenishment:
                // Restocking is requested by itemId, and the result is not awaited here.
                MysteryShopManager.instance.ReqReplenishment(_goodsModel.itemId);
                break;
            case QWData.GoodsStatus.Shelves:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130605));
                break;
        }
    }

    // 跳转至充值界面
    private void GoCharge()
    {
        PaymentManger.instance.GoCharge();
    }

    public override void clear()
    {
        // Stopping the repeating tick before nulling the model keeps RefreshTime from reading a
        // null _goodsModel on a recycled item.
        CancelInvoke("RefreshTime");
        _goodsModel = null;
    }

    public override void init(object data)
    {
        // A data object that is not a GoodsModel makes this cast throw InvalidCastException.
        _goodsModel = (QWData.GoodsModel)data;
    }

    public override void show()
    {
        _txtGoodsName.text = _goodsModel.itemName;
        ImageEx.SetCdnImage(_imgGoodsIcon, _goodsModel.url, true, true);
        // show can run again on the same item, so any earlier InvokeRepeating is cancelled first;
        // otherwise a second schedule would stack and the tick would run twice as often.
        CancelInvoke("RefreshTime");
        
        switch((QWData.GoodsStatus)_goodsModel.status)
        {
            //购买
            case QWData.GoodsStatus.Available:
                SetPrice(true);
                _goShelvesUp.SetActive(false);
                _goShelvesDown.SetActive(false);
                _goReplenishment.SetActive(false);
                _goShelves.SetActive(false);
                break;
            
            //即将上架
            case QWData.GoodsStatus.ShelvesUp:
                SetPrice(false);
                _goShelvesUp.SetActive(true);
                _goShelvesDown.SetActive(false);
                _goReplenishment.SetActive(false);
                _goShelves.SetActive(false);
                StartInvoke();
                break;
            
            //已下架
            case QWData.GoodsStatus.ShelvesDown:
                SetPrice(true);
                _goShelvesUp.SetActive(false);
                _goShelvesDown.SetActive(true);
                _goReplenishment.SetActive(false);
                _goShelves.SetActive(false);
                StartInvoke();
                break;
            
            //可补货
            case QWData.GoodsStatus.Replenishment:
                SetPrice(false);
                _goShelvesUp.SetActive(false);
                _goShelvesDown.SetActive(false);
                _goReplenishment.SetActive(true);
                _goShelves.SetActive(false);
                StartInvoke();
                break;
            
            //缺货
            case QWData.GoodsStatus.Shelves:
            // Any unknown status value is drawn like out-of-stock, with no price and no timer.
            default:
                SetPrice(false);
                _goShelvesUp.SetActive(false);
                _goShelvesDown.SetActive(false);
                _goReplenishment.SetActive(false);
                _goShelves.SetActive(true);
                break;
        }
    }

    // 显示价格显隐
    private void SetPrice(bool visible)
    {
        if(visible)
        {
            // A nonzero costRmb selects the panel showing both the money cost and the price
            // string; otherwise only the price string is shown. The discount panel is hidden on
            // every path.
            if(_goodsModel.costRmb != 0)
            {
                _goPrice.SetActive(true);
                _goCurrentPrice.SetActive(false);
                _goDiscountPrice.SetActive(false);
                _txtMoney.text = _goodsModel.costRmb.ToString();
                _txtLotteryPrice.text = _goodsModel.price;
            }else
            {
                _goPrice.SetActive(false);
                _goCurrentPrice.SetActive(true);
                _goDiscountPrice.SetActive(false);
                _txtCurOriginalPrice.text = _goodsModel.price;
            }
        }else
        {
            _goPrice.SetActive(false);
            _goCurrentPrice.SetActive(false);
            _goDiscountPrice.SetActive(false);
        }
    }

    private void StartInvoke()
    {
        // Runs immediately and then every 0.2 seconds until CancelInvoke. The method is looked up
        // by the string name, so renaming RefreshTime breaks this call.
        InvokeRepeating("RefreshTime", 0f, 0.2f);
    }

    [Beebyte.Obfuscator.SkipRename]
    private void RefreshTime()
    {
        if(_goodsModel.status == (int)GoodsStatus.ShelvesUp)
        {
            // The countdown text sits on the panel root itself and is fetched lazily on the first
            // tick, then cached.
            if(_txtShelvesUp == null)
            {
                _txtShelvesUp = _goShelvesUp.GetComponent<QWText>();
            }
            _txtShelvesUp.text = string.Format(LanguageManager.getValue(130601), LeftTimeFormate(_goodsModel.startTime));

        }else if(_goodsModel.status == (int)GoodsStatus.Replenishment)
        {
            // The zero check prevents a division by zero. Example: resupplyStartTime 1000,
            // resupplyTime 600, server now 1300 gives (1300-1000)/600 = 0.5 on the slider.
            if(_goodsModel.resupplyTime != 0)
            {
                _sliderReplenishment.value = (float)(MysteryShopManager.instance.GetNowServerTime() - _goodsModel.resupplyStartTime) / (float)_goodsModel.resupplyTime;
                _txtReplenishmentTime.text = GetLeftReplenishmentTime();
            }
        }else if(_goodsModel.status == (int)GoodsStatus.ShelvesDown)
        {
            if(_txtShelvesDown == null)
            {
                _txtShelvesDown = _goShelvesDown.GetComponent<QWText>();
            }
            _txtShelvesDown.text = string.Format(LanguageManager.getValue(1306012), LeftTimeFormate(_goodsModel.endTime));
        }
        // Runs after every redraw, whatever the status.
        CheckStatus();
    }

    // 补货剩余时间
    private string GetLeftReplenishmentTime()
    {
        // The restock deadline is its start plus its duration, for example 1000 + 600 = 1600.
        return LeftTimeFormate(_goodsModel.resupplyStartTime + _goodsModel.resupplyTime);
    }

    // 时间格式处理
    private string LeftTimeFormate(long time)
    {
        string strTime = "00:00:00";

        long nowTime = MysteryShopManager.instance.GetNowServerTime();
        // Once the deadline is reached or passed, the result is clamped to "00:00:00" instead of a
        // negative time. CheckStatus relies on this exact string.
        if(nowTime >= time)
        {
            return strTime;
        }
        long timestamp = time;
        long timestamp1 = nowTime;

        DateTime dt1 = GlobalTool.UnixTimestampToDateTime(timestamp);
        DateTime dt2 = GlobalTool.UnixTimestampToDateTime(timestamp1);

        TimeSpan ts = dt1 - dt2;
        // Whole days are folded into the hour field so the clock does not wrap at 24. A span of 1
        // day 2 h 3 min 4 s prints "26:03:04".
        int tsHour =(ts.Days) * 24;

        strTime = string.Format("{0}:{1}:{2}", (ts.Hours + tsHour).ToString("00"), ts.Minutes.ToString("00"), ts.Seconds.ToString("00"));
        
        return strTime;
    }

    // 检查状态并刷新
    private void CheckStatus()
    {
        // This is the sentinel LeftTimeFormate returns once a deadline has passed; comparing
        // against it detects an expired countdown.
        string leftTime = "00:00:00";

        // A startTime of 0 means no start time is set, so an upcoming item then never triggers a
        // reload.
        if(_goodsModel.startTime == 0)
        {
            if(_goodsModel.status == (int)GoodsStatus.ShelvesUp)
            {
                return;
            }
        }else
        {
            if(_goodsModel.status == (int)GoodsStatus.ShelvesUp)
            {
                if(leftTime.Equals(LeftTimeFormate(_goodsModel.startTime)))
                {
                    // The reload repeats on every 0.2 s tick for as long as this item keeps the
                    // expired status and its timer stays running.
                    MysteryShopManager.instance.ReqGoodsList((GoodsStyle)_goodsModel.goodsStyle);
                    return;
                }
            }
        }
        
        // The same zero-means-unset rule applies to endTime for delisted goods.
        if(_goodsModel.endTime == 0)
        {
            if(_goodsModel.status == (int)GoodsStatus.ShelvesDown)
            {
                return;
            }
        }else
        {
            if(_goodsModel.status == (int)GoodsStatus.ShelvesDown)
            {
                if(leftTime.Equals(LeftTimeFormate(_goodsModel.endTime)))
                {
                    MysteryShopManager.instance.ReqGoodsList((GoodsStyle)_goodsModel.goodsStyle);
                    return;
                }
            }
        }

        // For restocking, a resupplyTime of 0 skips the reload check, matching the guard on the
        // slider update in RefreshTime.
        if(_goodsModel.resupplyTime == 0)
        {
            if(_goodsModel.status == (int)GoodsStatus.Replenishment)
            {
                return;
            }
        }else
        {
            if(_goodsModel.status == (int)GoodsStatus.Replenishment)
            {
                // Reloads the goods list of this item's style once the restock deadline computed
                // by GetLeftReplenishmentTime has passed.
                if(leftTime.Equals(GetLeftReplenishmentTime()))
                {
                    MysteryShopManager.instance.ReqGoodsList((GoodsStyle)_goodsModel.goodsStyle);
                    return;
                }
            }
        }
    }
}
