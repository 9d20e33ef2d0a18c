/*
 * Shows one treasure-draw entry and sends draw requests for it. onAwake finds the child widgets,
 * wires the two buttons and loads two prefabs once. ShowData stores a TreasureItem and rebuilds
 * the remaining-count text, the reward row and the cost row from it. A draw click first runs
 * CanGetTreasure's checks, then shows a wait window, disables the button and sends the request.
 * The response comes back through the event registered in onStart, which undoes that waiting state
 * and then shows either the reward or a toast.
 */
using System;
using ValbeRo;
using QWData;
using UnityEngine;
using UnityEngine.UI;

public class TreasureSeaInfo : QWMonoBehaviour
{
    private QWText _txtResidueTime;
    private QWButton _btnExplain;
    private QWButton _btnChouJiang;

    private Transform _transformCostItem;
    private GameObject _costItemPrefab;

    private Transform _transformRewardItem;
    private GameObject _goodsPrefab;

    /// <summary>
    /// Set only by ShowData and read by every display method, the click check and the response
    /// handler; until ShowData runs, CanGetTreasure returns false on the null check.
    /// </summary>
    private TreasureItem _treasureData;

    protected override void onAwake()
    {
        base.onAwake();
        // Paths are relative to this object's transform; the count text is a child of the draw
        // button.
        _txtResidueTime = UITools.findChild<QWText>(_transform, "Bg/btnTreature/Count");
        _btnExplain = UITools.findChild<QWButton>(_transform, "Bg/btnDetails");
        _btnChouJiang = UITools.findChild<QWButton>(_transform, "Bg/btnTreature");
        _transformCostItem = UITools.findChild<Transform>(_transform, "Bg/TreasureCost/CostItem");
        _transformRewardItem = UITools.findChild<Transform>(_transform, "ItemList/goodItem/Viewport/Content");

        _btnChouJiang.onClickFunc = OnChouJiangClick;
        _btnExplain.onClickFunc = OnHelpClick;

        // Both prefabs are loaded once here and cloned on every ShowData call.
        _costItemPrefab = ManagerBase<ResourceManager, IResourceManager>.instance.getResource<GameObject>("UIItem/TreasureCostItem");
        _goodsPrefab = ManagerBase<ResourceManager, IResourceManager>.instance.getResource<GameObject>("UIItem/TreasureGoodsItem");
    }

    protected override void onStart()
    {
        base.onStart();

        // OnGetTreasureResponse is reached through this event registration, not as a return from
        // ReqGetTreasure.
        register(Event_UI.recvGetTreasureResponse, OnGetTreasureResponse);
    }

    private void OnHelpClick()
    {
        WindowManager.AddSubWindow<TreasureHelpPanel>(true, true);
    }

    private void OnChouJiangClick()
    {
        // On failure CanGetTreasure has already shown its own dialog, so nothing more is done
        // here.
        if (CanGetTreasure())
        {
            // The wait window and disabled button stay until OnGetTreasureResponse undoes them, so
            // the button cannot send a second request while one is pending.
            WaitWindow.instance.show(0f, false, null);
            _btnChouJiang.SetEnable(false);
            MonoManagerBase<TreasureSeasManager, ITreasureSeasManager>.instance.ReqGetTreasure(_treasureData.tid);
        }
    }

    public void ShowData(TreasureItem pageData)
    {
        // Stored first because each of the three calls below reads it; each rebuild replaces the
        // previous content, so ShowData can be called again for a new item.
        _treasureData = pageData;
        ShowTimes();
        ShowGoodsItem();
        ShowCostItem();
    }

    private void ShowTimes()
    {
        // leftTimes is passed as the only format argument to the localized text fetched by that
        // key.
        _txtResidueTime.text = string.Format(LanguageManager.getValue(180321001), _treasureData.leftTimes);
    }

    private void OnGetTreasureResponse(int id, object param)
    {
        // Done before the cast and the branches, so every response path ends the waiting state
        // started in OnChouJiangClick.
        WaitWindow.instance.hide();
        _btnChouJiang.SetEnable(true);
        LotteryResultInfo rsp = (LotteryResultInfo)param;
        string str = "";
        // Success needs both a Success result and a positive reward id; a Success result with
        // reward id 0 falls through to the message branch.
        if (rsp.result == LotteryResult.Success && rsp.rewardId > 0)//成功
        {
            // Decrements the shared data module's count but not below zero; ShowTimes then redraws
            // from _treasureData.leftTimes.
            if (DataModule<DataTreasureSeas>.instance.leftTimes > 0)
                DataModule<DataTreasureSeas>.instance.leftTimes--;
            ShowTimes();
            // The return skips the toast at the end.
            MonoManagerBase<RewardWindowManager, IRewardWindowManager>.instance.showReward(rsp.rewardId);
            return;
        }
        if (rsp.result == LotteryResult.LimitTotalRecharge)//不足充值
        {
            // The result's numeric value doubles as the language key; only this result has its
            // text formatted, with the item's minimum total recharge as the argument.
            str = LanguageManager.getValue((int)rsp.result);
            str = String.Format(str, _treasureData.limitTotalRechargeMin);
        }
        else//其他情况提示
        {
            str = LanguageManager.getValue((int)rsp.result);
        }
        // Every non-success path ends with one toast holding the chosen text.
        ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(str);
    }

    private void ShowCostItem()
    {
        TreasureCostItemInfo[] arr = _treasureData.GetCostList();
        // Children are destroyed from the last index down so the loop's indices stay valid while
        // it runs.
        for (var i = _transformCostItem.childCount - 1; i >= 0; i--)
        {
            Destroy(_transformCostItem.GetChild(i).gameObject);
        }
        for (var i = 0; i < arr.Length; i++)
        {
            TreasureCostItemInfo tmp = arr[i];
            GameObject go;
            TreasureCostItem itemData;
            // Skipped entries leave no placeholder, so fewer rows than array entries can be built.
            if (SystemObjectEx.IsNullOrDestroyed(tmp))
            {
                continue;
            }
            // Parented on creation, then local position and scale are reset so each clone sits at
            // the parent's origin at unit scale.
            go = Instantiate(_costItemPrefab, _transformCostItem);
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            itemData = go.GetComponent<TreasureCostItem>();
            // The component is added if the prefab lacks it, so Init always has a target.
            if (itemData == null)
            {
                itemData = go.AddComponent<TreasureCostItem>();
            }
            itemData.Init(tmp);
            // Activated after Init so the item shows with its data already set.
            go.SetActive(true);
        }
    }

    private void ShowGoodsItem()
    {
        // Same rebuild pattern as ShowCostItem, but over reward ids, and every clone is given the
        // same name.
        uint[] arr = _treasureData.GetRewardList();
        for (var i = _transformRewardItem.childCount - 1; i >= 0; i--)
        {
            Destroy(_transformRewardItem.GetChild(i).gameObject);
        }
        for (var i = 0; i < arr.Length; i++)
        {
            uint tmp = arr[i];
            GameObject go;
            TreasureGoodsItem itemData;
            if (SystemObjectEx.IsNullOrDestroyed(tmp))
            {
                continue;
            }
            go = Instantiate(_goodsPrefab, _transformRewardItem);
            go.name = "TreasureGoodsItem";
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            itemData = go.GetComponent<TreasureGoodsItem>();
            if (itemData == null)
            {
                itemData = go.AddComponent<TreasureGoodsItem>();
            }
            itemData.Init(tmp);
            go.SetActive(true);
        }
    }

    /// <summary>
    /// Checks run in a fixed order: data present, remaining times, total recharge, VIP, level, then
    /// each cost. The first failing check sets both dialog buttons, shows its notify and returns
    /// false, so a click shows at most one dialog. Example: with leftTimes 0 and too low a VIP
    /// level, only the remaining-times dialog appears.
    /// </summary>
    private bool CanGetTreasure()
    {
        if (SystemObjectEx.IsNullOrDestroyed(_treasureData))
        {
            return false;
        }
        if (_treasureData.leftTimes <= 0)
        {
            // The buttons are configured before showNotify; in the recharge-related checks the OK
            // button opens payment.
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), () => { MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge(); });
            MessageNotify.instance.showNotify(LanguageManager.getValue(180308002), string.Empty, false, true);
            return false;
        }

        if (_treasureData.TotalRechargeMinEnough() == false)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), () => { MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge(); });
            MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(180308001), _treasureData.limitTotalRechargeMin), string.Empty, false, true);
            return false;
        }
        if (_treasureData.VipEnough() == false)//领取条件Vip
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), () => { MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge(); });
            MessageNotify.instance.showNotify(LanguageManager.getValue(171127003), string.Empty, false, true);
            return false;
        }

        if (_treasureData.LevelEnough() == false)//领取条件Level
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
            // Here the OK button calls fastJoinGame instead of payment.
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), () => { MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame(); });
            MessageNotify.instance.showNotify(LanguageManager.getValue(171127002), string.Empty, false, true);
            return false;
        }

        var costList = _treasureData.GetCostList();
        var costLen = costList.Length;  // spend item
        // Stops at the first cost that is not enough, so later costs are not checked. A cost type
        // outside the four cases shows no dialog but still returns false.
        for (var i = 0; i < costLen; i++)//消耗判断
        {
            TreasureCostItemInfo curCostItem = costList[i];
            if (curCostItem.isEnough()) continue;
            switch (curCostItem.costType)
            {
                case TreasureCostItemInfo.CostType.Coin://金币
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), () => { MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge(); });
                    MessageNotify.instance.showNotify(LanguageManager.getValue(130006), string.Empty, false, true);
                    break;
                case TreasureCostItemInfo.CostType.Diamond://钻石
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), () => { MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge(); });
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127011), string.Empty, false, true);
                    break;
                case TreasureCostItemInfo.CostType.Ticket://礼券
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    // Like the level check, the ticket shortfall offers fastJoinGame on OK rather
                    // than payment.
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), () => { MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame(); });
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127014), string.Empty, false, true);
                    break;
                case TreasureCostItemInfo.CostType.Item://道具不足
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    // The item case gives OK no callback, and its message is formatted with the
                    // missing cost's name.
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Confirm));
                    MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(180308003), curCostItem.costName), string.Empty, false, true);
                    break;
            }
            return false;
        }
        // Reached only when the data is present, every condition holds and every cost is enough.
        return true;
    }

}
