/*
 * Window that shows what entering the current VIP room costs and lets the player confirm entry.
 * onAwake caches the six cost rows and their texts, wires the two buttons and reads the room's
 * cell info and both cost lists from DataVipRoomTable using curVipRoom.roomId. onShow hides every
 * row and then shows only the cost types listed for the room, each with its amount. Confirm asks
 * the cell for its limit type: some types let joinGame run, while the others show a MessageNotify
 * and block the join.
 */
using System.Collections.Generic;
using QWData;
using ValbeRo;
using UnityEngine;

public class QuitVipRoomPanel : WindowBase
{
    private QWButton _btnConsole;

    private QWButton _btnConfirm;

    private QWText _goldCost;
    private QWText _diamondsCost;
    private QWText _lotteryCost;
    private QWText _goldBarbetteCost;
    private QWText _sliverBarbetteCost;
    private QWText _fragmentCost;

    private GameObject _coinObj;
    private GameObject _diamondObj;
    private GameObject _LotteryObj;
    private GameObject _fragmentObj;
    private GameObject _goldBarbetteObj;
    private GameObject _sliverBarbetteObj;

    private VipRoomtableCellInfo _cellModel;
    private List<TypeCostItem> _typeItemList;
    private List<VipRoomCostItem> _costItemList;

    protected override void onAwake()
    {
        _coinObj = base.transform.FindChild("window/Consume/Gold").gameObject;
        _diamondObj = base.transform.FindChild("window/Consume/Diamonds").gameObject;
        _LotteryObj = base.transform.FindChild("window/Consume/Lottery").gameObject;
        _goldBarbetteObj = base.transform.FindChild("window/Consume/Crystal").gameObject;
        _sliverBarbetteObj = base.transform.FindChild("window/Consume/Crystal1").gameObject;
        _fragmentObj = base.transform.FindChild("window/Consume/Fragment").gameObject;

        _goldCost = UITools.findChild<QWText>(_coinObj.transform,"CostText1");
        _diamondsCost = UITools.findChild<QWText>(_diamondObj.transform, "CostText1");
        _lotteryCost = UITools.findChild<QWText>(_LotteryObj.transform, "CostText1");
        _goldBarbetteCost = UITools.findChild<QWText>(_goldBarbetteObj.transform, "CostText1");
        _sliverBarbetteCost = UITools.findChild<QWText>(_sliverBarbetteObj.transform, "CostText1");
        _fragmentCost = UITools.findChild<QWText>(_fragmentObj.transform, "CostText1");

        _btnConsole = UITools.findChild<QWButton>(_window, "btnConsole");
        _btnConsole.onClickFunc = clickClose;

        _btnConfirm = UITools.findChild<QWButton>(_window, "btnConfirm");
        _btnConfirm.onClickFunc = OnConfirmClick;

        // The cell and its lists are read once here, so every later onShow reuses them rather than
        // reading the table again.
        _cellModel = DataVipRoomTable.instance.GetRoomInfo(DataVipRoomTable.instance.curVipRoom.roomId);
        _costItemList = _cellModel.GetCostItemList();
        _typeItemList = _cellModel.GetTypeCostItemList();
    }

    private void OnConfirmClick()
    {
        if(CanEnterRoomNotify())
        {
            MonoManagerBase<JoinGameManager,IJoinGameManager>.instance.joinGame(_cellModel.roomId);
        }
    }

    private bool CanEnterRoomNotify()
    {
        // With no cell, confirm neither joins nor shows a notify.
        if(SystemObjectEx.IsNullOrDestroyed(_cellModel))
        {
            return false;
        }

        TypeLimtEnterVipRoom limitType = _cellModel.GeTypeLimtEnterVipRoom();
        switch(limitType)
        {
            // LevelLimit and VipLimit return true, so the join goes ahead for them.
            case TypeLimtEnterVipRoom.LevelLimit:
                {
                    return true;
                }
            case TypeLimtEnterVipRoom.VipLimit:
                {
                    return true;
                }
            case TypeLimtEnterVipRoom.LotteryLimit:
                {
                    // Each blocking case sets the Cancel button with a null handler and the OK
                    // button with its handler before showNotify, then returns false so no join
                    // happens.
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    // For LotteryLimit the OK handler is LotteryNotEnoughRecharge, which starts a
                    // fast join rather than opening payment.
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), LotteryNotEnoughRecharge);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127014), string.Empty);
                    return false;
                }
            case TypeLimtEnterVipRoom.CoinLimit:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK,LanguageManager.getValue(171020100),CoinNotEnoughRecharge);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(180110001), string.Empty);
                    return false;
                }
            case TypeLimtEnterVipRoom.DiamondLimit:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), DiamondNotEnoughRecharge);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127011), string.Empty);
                    return false;
                }
            case TypeLimtEnterVipRoom.LackOfItem:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    // For LackOfItem the OK handler is Cancel, which also starts a fast join.
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), Cancel);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127013), string.Empty);
                    return false;
                }
        }
        // Any limit type without a case above ends here and allows the join.
        return true;
    }
 
    protected override void onShow()
    {
        base.onShow();

        InitCostItem();
    }

    protected override void onStart()
    {
    }

    /// <summary>
    /// Sets all six cost rows at once; InitCostItem uses it to hide them before showing the listed
    /// ones.
    /// </summary>
    private void EnableObj(bool isShow)
    {
        _coinObj.SetActive(isShow);
        _diamondObj.SetActive(isShow);
        _LotteryObj.SetActive(isShow);
        _goldBarbetteObj.SetActive(isShow);
        _sliverBarbetteObj.SetActive(isShow);
        _fragmentObj.SetActive(isShow);
    }

    private void InitCostItem()
    {
        // Hiding every row first means only the types in _typeItemList end up visible, for example
        // a list of CoinCost and DiamondCost leaves just the Gold and Diamonds rows active.
        EnableObj(false);
        TypeCostItem cost;
        int len = _typeItemList.Count;
        for (int i=0; i< len ; i++)
        {
            cost = _typeItemList[i];
            // Types not matched by any case are ignored and leave no row visible.
            switch (cost)
            {
                case TypeCostItem.CoinCost:
                    {
                        _coinObj.SetActive(true);
                        // The cost type cast to int is the item id searched in _costItemList, and
                        // the amount is shown in the TypeFloatW money format.
                        _goldCost.text = GlobalTool.formateMoney(GetCostItemCost((int)_typeItemList[i]), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case TypeCostItem.DiamondCost:
                    {
                        _diamondObj.SetActive(true);
                        _diamondsCost.text = GlobalTool.formateMoney(GetCostItemCost((int)_typeItemList[i]), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case TypeCostItem.LotteryCost:
                    {
                        _LotteryObj.SetActive(true);
                        _lotteryCost.text = GlobalTool.formateMoney(GetCostItemCost((int)_typeItemList[i]), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case TypeCostItem.SilverBarbetteCost:
                    {
                        _sliverBarbetteObj.SetActive(true);
                        _sliverBarbetteCost.text = GlobalTool.formateMoney(GetCostItemCost((int)_typeItemList[i]), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case TypeCostItem.GoldBarbetteCost:
                    {
                        _goldBarbetteObj.SetActive(true);
                        _goldBarbetteCost.text = GlobalTool.formateMoney(GetCostItemCost((int)_typeItemList[i]), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case TypeCostItem.BarbetteFragmentCost:
                    {
                        _fragmentObj.SetActive(true);
                        _fragmentCost.text = GlobalTool.formateMoney(GetCostItemCost((int)_typeItemList[i]), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
            }
        }

    }
    
    /// <summary>
    /// Linear search of _costItemList that returns the costCount of the first item whose itemId
    /// matches, or 0 when none does, so a listed type without a cost entry shows a formatted zero.
    /// </summary>
    private uint GetCostItemCost(int _itemId)
    {
        uint count = 0;
        foreach (VipRoomCostItem item in _costItemList)
        {
            if(_itemId == item.itemId)
            {
                count = item.costCount;
                break;
            }
        }
        return count;
    }

    #region callBack
    /// <summary>
    /// These callbacks are static and use no window state; the diamond and coin ones open payment
    /// through GoCharge.
    /// </summary>
    private static void DiamondNotEnoughRecharge()
    {
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }

    private static void CoinNotEnoughRecharge()
    {
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }

    private static void Cancel()
    {
        MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame();
    }

    private static void LotteryNotEnoughRecharge()
    {
        MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame();
    }

    #endregion
}
