/*
 * Lets the user buy an item with their lottery balance. On show, it fetches the item's backpack
 * info from the server behind a wait overlay, then fills in the title, price and balance and caps
 * the amount that can be bought. The amount can be set by the buttons, the slider or typed input,
 * and every path funnels into SetInputNum, which keeps _buyCount, the slider and the input field
 * in step. ExchangeCoin sends the purchase. The response event registered in onStart closes the
 * window on success or shows an error.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
using FishStructs;
using DaldaDor;
using System;

public class ExchangeCoinWindow : WindowBase
{
    QWText _txtTitle;          // 名称
    QWText _txtPrice;          // 当前价格
    QWText _txtMyLottery;      // 我的爱心
    QWText _txtDescribe;       // 描述

    QWButton _btnSub;          //减
    QWButton _btnAdd;          //加
    InputField _inputNum;      //输入兑换数量
    Slider _slider;            //滑动条
    QWButton _btnExchange;     // 兑换按钮

    uint _itemId;
    /// <summary>
    /// The current selected amount, read by the add, subtract and purchase paths.
    /// </summary>
    uint _buyCount;            // 买入数量
    /// <summary>
    /// The cap on the amount: the lottery balance divided by the buy price, or 0.
    /// </summary>
    uint _maxValue;
    /// <summary>
    /// The item's sellPrice, used as the per-unit figure in the description text.
    /// </summary>
    int _exchangeNum;
    protected override void onAwake()
    {
        _txtTitle = UITools.findChild<QWText>(_window, "CoinInfo/Title");
        _txtPrice = UITools.findChild<QWText>(_window, "CoinInfo/Price/Text");
        _txtMyLottery = UITools.findChild<QWText>(_window, "Lottery/MyLottery");
        _txtDescribe = UITools.findChild<QWText>(_window, "Exchange/Describe/Text");
        _inputNum = UITools.findChild<InputField>(_window, "Exchange/Exchange/ExchangeNum");
        _btnSub = UITools.findChild<QWButton>(_window, "Exchange/Exchange/BtnSub");
        _btnAdd = UITools.findChild<QWButton>(_window, "Exchange/Exchange/BtnAdd");
        _slider = UITools.findChild<Slider>(_window, "Exchange/Exchange/Slider");
        _btnExchange = UITools.findChild<QWButton>(_window, "Exchange/Exchange/BtnExchange");
        _inputNum.onEndEdit.AddListener((o) => OnInputSubmit(o));
        _btnAdd.onClickFunc = OnBtnAddClick;
        _btnSub.onClickFunc = OnBtnSubClick;
        _slider.onValueChanged.AddListener((o) => OnValueChanged(o));
        _btnExchange.onClickFunc = ExchangeCoin;
    }

    protected override void onStart()
    {
        register(Event_UI.recvBuyPropsResponse, OnBuyPropsResponse);
    }

    protected override void onShow()
    {
        // 显示界面的时候向服务器请求道具数据
        WaitWindow.instance.show(0, false, null);

        // InitView runs once the item data arrives, and it is the step that hides the wait
        // overlay.
        ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(1000000, (o) => InitView(o));
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    void InitView(BackpackItemInfo info)
    {
        // 名称
        _txtTitle.text = info.itemName;
        _exchangeNum = (int)info.sellPrice;
        // 价格
        _txtPrice.text = info.buyPrice.ToString();

        // 可购买最大数量
        if (info.buyPrice > 0)
        {
            // Integer division: 250 lottery at a price of 100 allows 2.
            _maxValue = DataUser.instance.lottery / info.buyPrice;
        }
        else
        {
            _maxValue = 0;
        }

        // When nothing is affordable, the slider is disabled and its max is set to 0.
        _slider.enabled = _maxValue != 0;
        _slider.maxValue = _maxValue;
        // 当前拥有
        _txtMyLottery.text = DataUser.instance.lottery.ToString();
        _itemId = info.itemTypeId;
        SetInputNum(0);

        // 打开界面的时候关一下界面
        WaitWindow.instance.hide();
    }

    #region 事件

    /// <summary>
    /// 点击减按钮
    /// </summary>
    private void OnBtnSubClick()
    {
        uint count = 0;
        // The guard keeps the unsigned count from wrapping below zero.
        if (_buyCount != 0)
            count = _buyCount - 1;
        SetInputNum(count);
    }
    
    /// <summary>
    /// 点击加按钮
    /// </summary>
    private void OnBtnAddClick()
    {
        uint count = _buyCount + 1;
        // Capped at _maxValue, so when _maxValue is 0 the add button leaves the count at 0.
        if (count > _maxValue)
            count = _maxValue;
        SetInputNum(count);
    }
    
    /// <summary>
    /// 滑动条回调
    /// </summary>
    private void OnValueChanged(float value)
    {
        // Fractional slider values are truncated toward zero.
        SetInputNum((uint)value);
    }
    
    /// <summary>
    /// 手动键入数量回调
    /// </summary>
    private void OnInputSubmit(object o)
    {
        // 检测一下是否是数字
        string numStr = _inputNum.text.Trim();
        // Leading minus signs and zeros are removed, so "-5" becomes 5 and "007" becomes 7. An
        // empty or all-zero entry falls to the else branch and resets to 0.
        numStr = numStr.TrimStart('-').TrimStart('0');
        if (!string.IsNullOrEmpty(numStr))
        {
            uint num;
            if (!uint.TryParse(numStr, out num))
            {
                // Text that is not a valid uint, such as letters or an oversized number, shows a
                // notice and resets to 0.
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150069), null);
                num = 0;
            }
            else
            {
                if (_maxValue < num)
                {
                    // Entries above the cap are lowered to _maxValue after a notice.
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150011), null);
                    num = _maxValue;
                }
            }
            SetInputNum(num);
        }
        else
        {
            numStr = "0";
            _inputNum.text = numStr;
            SetInputNum(0);
        }
    }

    /// <summary>
    /// 设置购买数量
    /// </summary>
    /// <param name="num"></param>
    void SetInputNum(uint num)
    {
        _buyCount = num;
        // A changed slider value raises OnValueChanged, which re-enters this method with the same
        // num and leaves the same state.
        _slider.value = num;
        _inputNum.text = num.ToString();
        
        if (num==0)
        {
            // Only the description treats 0 as 1, so it still shows a one-unit example. With
            // _exchangeNum 50 it formats 50, 1, 50, while _buyCount stays 0.
            num = 1;
        }
        _txtDescribe.text = string.Format(LanguageManager.getValue(150324), _exchangeNum, num, _exchangeNum * num);
    }
    #endregion
    
    #region 兑换道具

    /// <summary>
    /// 购买道具
    /// </summary>
    public void ExchangeCoin()
    {
        if (_buyCount == 0)
        {
            // A zero amount is rejected before any request is built.
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171026013), null);
            return;
        }

        //向服务器购买道具
        ReqNewBuyItem request = new ReqNewBuyItem();
        // The outcome arrives later through the recvBuyPropsResponse event handled below.
        request.Request(_itemId,_buyCount);
    }

    /// <summary>
    /// 服务器返回购买道具请求
    /// </summary>
    void OnBuyPropsResponse(int id, object param)
    {
        protoBuyItemResponse data = (protoBuyItemResponse)param;
        // A result of 0 means success and closes the window. Any other value shows an error and
        // keeps the window open.
        if (data.result == 0)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150044), null);
            clickClose();
        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150049), null);
        }
    }
    #endregion
}
