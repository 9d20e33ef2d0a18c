/*
 * Drives one row of a VIP room table: onAwake caches the child widgets and subscribes to the
 * room-state event, init stores the row's cell data and its two cost lists, and show fills texts,
 * images and cost badges from that data. Tapping the row just sends a room-state request for this
 * room. Entry happens when the matching state reply arrives, either at once or after limit checks
 * and an optional confirmation dialog. show and taps do nothing until init has stored the cell
 * data.
 */
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class VipRoomtableItem : UITableItemBase
{
    private QWText _vip;
    private QWText _level;
    private QWText _coin;
    private QWText _openTimeText;

    /// <summary>
    /// Set by init and reset to null by clear; InitPanel and OnEnterGameClick check it for null
    /// before use.
    /// </summary>
    private QWData.VipRoomtableCellInfo _cellModel;

    private QWButton _btnEnter;
    private Image _lock;
    private Image _bgImage;
    private Image _siteImage;
    private QWText _roomName;
    private Transform _fishPrefabParent;

    private QWText _goldCost;
    private QWText _diamondsCost;
    private QWText _lotteryCost;
    private QWText _goldBarbetteCost;
    private QWText _sliverBarbetteCost;
    private GameObject _coinObj;
    private GameObject _diamondObj;
    private GameObject _LotteryObj;
    private GameObject _fragmentObj;
    private QWText _fragmentCost;
    private GameObject _goldBarbetteObj;
    private GameObject _sliverBarbetteObj;

    /// <summary>
    /// Per-item costs from the cell data; GetCostItemCost looks amounts up here by item id.
    /// </summary>
    private List<QWData.VipRoomCostItem> _costItemList;
    /// <summary>
    /// Cost types the room charges; InitCostItem turns on one badge per entry.
    /// </summary>
    private List<QWData.TypeCostItem> _typeItemList;
    /// <summary>
    /// Finds every widget by its path under the row, hides the six cost badges and the lock, and
    /// makes the background the enter button. The Consume children are read through FindChild and
    /// then .gameObject, so a missing path there fails at this point rather than later.
    /// </summary>
    protected override void onAwake()
    {
        base.onAwake();
        _vip = UITools.findChild<QWText>(transform, "bg/MinConsume/Vip");
        _level = UITools.findChild<QWText>(transform, "bg/MinConsume/Lv");
        _coin = UITools.findChild<QWText>(transform, "bg/MinConsume/Coin");
        _openTimeText = UITools.findChild<QWText>(transform, "bg/TimeText");
        _lock = UITools.findChild<Image>(transform, "bg/Lock");
        _bgImage = UITools.findChild<Image>(transform, "bg");
        _siteImage = UITools.findChild<Image>(transform, "bg/Site");
        _roomName = UITools.findChild<QWText>(transform, "bg/Title");
        _coinObj = transform.FindChild("bg/Consume/Gold").gameObject;
        _goldCost = UITools.findChild<QWText>(_coinObj.transform, "CostText1");
        _diamondObj = transform.FindChild("bg/Consume/Diamonds").gameObject;
        _diamondsCost = UITools.findChild<QWText>(_diamondObj.transform, "CostText1");
        _LotteryObj = transform.FindChild("bg/Consume/Lottery").gameObject;
        _lotteryCost = UITools.findChild<QWText>(_LotteryObj.transform, "CostText1");
        _goldBarbetteObj = transform.FindChild("bg/Consume/Crystal").gameObject;
        _goldBarbetteCost = UITools.findChild<QWText>(_goldBarbetteObj.transform, "CostText1");
        _sliverBarbetteObj = transform.FindChild("bg/Consume/Crystal1").gameObject;
        _sliverBarbetteCost = UITools.findChild<QWText>(_sliverBarbetteObj.transform, "CostText1");
        _fragmentObj = transform.FindChild("bg/Consume/Fragment").gameObject;
        _fragmentCost = UITools.findChild<QWText>(_fragmentObj.transform, "CostText1");
        // Badges start hidden; InitCostItem re-enables just the ones listed for the room.
        EnableObj(false);
        // The fish model parent is the same Site node that shows the room picture.
        _fishPrefabParent = UITools.findChild<Transform>(transform, "bg/Site");
        _lock.gameObject.SetActive(false);
        // The whole background acts as the button, so a tap anywhere on the row starts the
        // request.
        _btnEnter = UITools.findChild<QWButton>(transform, "bg");
        _btnEnter.onClickFunc = OnEnterGameClick;
        // The room-state event reaches every row, so the handler filters by room id.
        register(Event_UI.RecvVipRoomStateNotify, ShowEnterRoomTimeNotify);
    }
    /// <summary>
    /// Handles the room-state reply. State 1 joins straight away and skips the limit checks. For
    /// any other state the limit checks run first and may show a dialog and stop; after that, only
    /// state 0 goes on. With state 0 and a stayTime of 0 the join is immediate; otherwise a confirm
    /// dialog shows the start time and joins on OK. Example: state 0, stayTime 30, no limit hit
    /// gives the confirm dialog.
    /// </summary>
    private void ShowEnterRoomTimeNotify(int nEvent, object param)
    {
        DaldaDor.VipRoomState newParam = param as DaldaDor.VipRoomState;
        if (System.Object.ReferenceEquals(newParam, null))
            return;
        if (newParam.roomid != _cellModel.roomId)
            return;
        if (newParam.state == 1)
        {
            GoEnter();
            return;
        }
        // Because this check comes before the state test, a limit dialog can appear even for
        // states other than 0 and 1, which are then dropped.
        if (!CanEnterRoomNotify())
            return;
        if (newParam.state != 0)
            return;
        if (_cellModel.stayTime == 0)
        {
            GoEnter();
            return;
        }
        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171030019), GoEnter);
        MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(171127018), _cellModel.GetStartTime()), string.Empty, false, true);
    }
    /// <summary>
    /// No join is attempted here; the reply handled by ShowEnterRoomTimeNotify decides what
    /// follows.
    /// </summary>
    void OnEnterGameClick()
    {
        if (System.Object.ReferenceEquals(_cellModel, null))
            return;
        ReqmsgBase.getNewItem<DaldaDor.ReqVipRoomState>().req(_cellModel.roomId);
    }

    /// <summary>
    /// Maps the cell's limit type to a blocking dialog and returns false, or returns true for any
    /// type outside the six cases. Coin, diamond and VIP shortfalls offer the charge screen through
    /// GoPay; missing items, level and lottery shortfalls offer fastJoinGame instead.
    /// </summary>
    private bool CanEnterRoomNotify()
    {
        QWData.TypeLimtEnterVipRoom Type;
        Type = _cellModel.GeTypeLimtEnterVipRoom();

        switch (Type)
        {
            case QWData.TypeLimtEnterVipRoom.LackOfItem:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), () => MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame());
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127013), string.Empty, false, true);
                    return false;
                }
            case QWData.TypeLimtEnterVipRoom.CoinLimit:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), GoPay);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(180110001), string.Empty, false, true);
                    return false;
                }
            case QWData.TypeLimtEnterVipRoom.DiamondLimit:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), GoPay);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127011), string.Empty, false, true);
                    return false;
                }
            case QWData.TypeLimtEnterVipRoom.LevelLimit:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), () => MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame());
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127002), string.Empty, false, true);
                    return false;
                }
            case QWData.TypeLimtEnterVipRoom.VipLimit:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), GoPay);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127003), string.Empty, false, true);
                    return false;
                }
            case QWData.TypeLimtEnterVipRoom.LotteryLimit:
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel));
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), () => MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame());
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127014), string.Empty, false, true);
                    return false;
                }
        }
        // Any other limit type lets entry go ahead.
        return true;
    }
    private void GoPay()
    {
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }
    private void GoEnter()
    {
        MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.joinGame(_cellModel.roomId);
    }

    /// <summary>
    /// Drops the row's data; init assigns both lists again before the next show.
    /// </summary>
    public override void clear()
    {
        _cellModel = null;
        _costItemList.Clear();
    }
    void EnableObj(bool isShow)
    {
        _diamondObj.SetActive(isShow);
        _goldBarbetteObj.SetActive(isShow);
        _LotteryObj.SetActive(isShow);
        _sliverBarbetteObj.SetActive(isShow);
        _coinObj.SetActive(isShow);
        _fragmentObj.SetActive(isShow);
    }
    /// <summary>
    /// Only stores the data and reads the cost lists; nothing is drawn until show calls InitPanel.
    /// </summary>
    public override void init(object data)
    {
        _cellModel = (QWData.VipRoomtableCellInfo)data;
        _costItemList = _cellModel.GetCostItemList();
        _typeItemList = _cellModel.GetTypeCostItemList();
    }
    /// <summary>
    /// Writes each threshold as label≥value, with minCoin passed through formateMoney, then sets
    /// the background, site picture, open time and cost badges.
    /// </summary>
    void InitPanel()
    {
        if (!System.Object.ReferenceEquals(_cellModel, null))
        {
            _coin.text = string.Format("{0}≥{1}", LanguageManager.getValue(130044), GlobalTool.formateMoney(_cellModel.minCoin, GlobalTool.FormateMoneyType.TypeFloatW));
            _vip.text = string.Format("{0}≥{1}", LanguageManager.getValue(150140), _cellModel.vip);
            _level.text = string.Format("{0}≥{1}", LanguageManager.getValue(171130010), _cellModel.level);
            _roomName.text = _cellModel.roomName;
            SetBgPic();
            ImageEx.setPic(_siteImage, "Atlas/VipRoom/VipRoom", _cellModel.picUrl);
            _openTimeText.text = _cellModel.GetTime();
            InitCostItem();
        }
    }
    public override void show()
    {
        InitPanel();
    }
    /// <summary>
    /// Picks the background by room id. The checks are independent, and an id matching none of them
    /// leaves whatever sprite the image already has.
    /// </summary>
    private void SetBgPic()
    {
        if(_cellModel.roomId == 17000001)
        {
            ImageEx.setPic(_bgImage, "Atlas/VipRoom/VipRoom", "VipRoom_bg3");
        }
        if (_cellModel.roomId == 17000002)
        {
            ImageEx.setPic(_bgImage, "Atlas/VipRoom/VipRoom", "VipRoom_bg2");
        }
        if (_cellModel.roomId == 17000003)
        {
            ImageEx.setPic(_bgImage, "Atlas/VipRoom/VipRoom", "VipRoom_bg1");
        }
    }
    /// <summary>
    /// Replaces the row's fish model with a clone of the resource at UIFish/Fish plus the room id,
    /// so room 5 loads UIFish/Fish5. Old children are destroyed first, so a missing resource leaves
    /// the slot empty. The clone is reset to unit scale at the parent's origin, then the source
    /// resource is unloaded while the clone stays in the scene.
    /// </summary>
    public void LoadUIFishPre(uint roomId)
    {
        TransformEx.DestroyChildrens(_fishPrefabParent);
        string uiPath = string.Format("UIFish/Fish{0}", roomId);
        var fishTemp = ManagerBase<ResourceManager, IResourceManager>.instance.getResourceClone(uiPath);
        if (fishTemp == null)
            return;
        fishTemp.transform.SetParent(_fishPrefabParent);
        fishTemp.transform.localScale =Vector3.one;
        fishTemp.transform.localPosition = Vector3.zero;
        ManagerBase<ResourceManager, IResourceManager>.instance.unloadResource(uiPath);
    }
    private void InitCostItem()
    {
        // Hiding everything first keeps a reused row from showing the previous room's badges.
        EnableObj(false);
        for (int i = 0; i < _typeItemList.Count; i++)
        {
            QWData.TypeCostItem Type = _typeItemList[i];
            switch(Type)
            {
                case QWData.TypeCostItem.DiamondCost:
                    {
                        _diamondObj.SetActive(true);
                        // The cost type's integer value is used as the item id searched for in the
                        // cost list.
                        _diamondsCost.text = GlobalTool.formateMoney(GetCostItemCost((int)Type), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case QWData.TypeCostItem.BarbetteFragmentCost:
                    {
                        _fragmentObj.SetActive(true);
                        _fragmentCost.text = GlobalTool.formateMoney(GetCostItemCost((int)Type), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case QWData.TypeCostItem.CoinCost:
                    {
                        _coinObj.SetActive(true);
                        _goldCost.text = GlobalTool.formateMoney(GetCostItemCost((int)Type), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case QWData.TypeCostItem.LotteryCost:
                    {
                        _LotteryObj.SetActive(true);
                        _lotteryCost.text = GlobalTool.formateMoney(GetCostItemCost((int)Type), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case QWData.TypeCostItem.GoldBarbetteCost:
                    {
                        _goldBarbetteObj.SetActive(true);
                        _goldBarbetteCost.text = GlobalTool.formateMoney(GetCostItemCost((int)Type), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                case QWData.TypeCostItem.SilverBarbetteCost:
                    {
                        _sliverBarbetteObj.SetActive(true);
                        _sliverBarbetteCost.text = GlobalTool.formateMoney(GetCostItemCost((int)Type), GlobalTool.FormateMoneyType.TypeFloatW);
                        break;
                    }
                // Item and unknown types show no badge; a type listed twice just rewrites the same
                // badge.
                case QWData.TypeCostItem.Item:
                    break;
                default:
                    break;
            }
        }
    }
    /// <summary>
    /// Linear search that returns the costCount of the first entry whose itemId equals the given
    /// id, or 0 when none matches. A listed type with no cost entry therefore displays 0.
    /// </summary>
    private uint GetCostItemCost(int _itemId)
    {
        uint tempCost = new uint();
        foreach (QWData.VipRoomCostItem item in _costItemList)
        {
        if (_itemId == item.itemId)
            {
                tempCost = item.costCount;
                return tempCost;
            }
        }
        return 0;
    }
}
