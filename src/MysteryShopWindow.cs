/*
 * Drives a shop window where goods are split into hot, normal and mile lists, each shown through a
 * toggle. onAwake looks up controls by fixed child paths and attaches the sub-view components.
 * onShow picks the starting tab from the window data and requests the notice, plus the recharge
 * items when none are held. Server replies come back through the handlers that onStart registers.
 * After a successful exchange, the list for the active tab is requested again, and
 * goodExchangeResult keeps the last reply so GoPay can use it.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using IxbeRa;

public class MysteryShopWindow : WindowBase
{
/// <summary>
/// onShow casts the window data to this type, and SwitchSelectedType turns it into the toggle to
/// switch on.
/// </summary>
public enum SelectedGoodsType
{
GoodsHot,
GoodsNormal,
GoodsMile
}

/// <summary>
/// This is only overwritten when show data is present, so a show without data reuses the previous
/// choice. It starts as GoodsHot, the enum's zero value.
/// </summary>
private SelectedGoodsType _defaultSelectedType;
private QWButton _btnExit;
private QWButton _btnOrder;
private Toggle _toggHot;
private Toggle _toggNormal;
private Toggle _toggMile;
private QWText _txtNotice;
private QWText _txtMyLottery;
private GameObject _goHotGoods;
private GameObject _goNormalGoods;
private GameObject _goMileGoods;
private GameObject _goGoodsExchangeOrderPanel;
private GoodsExchangeOrderPanel _goodsExchangeOrderPanel;
private GameObject _goGoodsExchangeWin;

private GoodsExchangeWin _goodsExchangeWin;

/// <summary>
/// Null until the first ExchangeGoodsNotify arrives. GoPay reads it after the user confirms
/// payment.
/// </summary>
private GoodExchangeResult goodExchangeResult;

protected override void onAwake()
{
_btnExit = UITools.findChild<QWButton>(_window, "GoodsListWin/Top/BtnExit");
_btnExit.onClickFunc = clickClose;

_btnOrder = UITools.findChild<QWButton>(_window, "GoodsListWin/Top/BtnOrder");
_btnOrder.onClickFunc = OnBtnOrderClick;
_toggHot = UITools.findChild<Toggle>(_window, "GoodsListWin/Top/ToggleGroup/ToggHot");
_toggNormal = UITools.findChild<Toggle>(_window, "GoodsListWin/Top/ToggleGroup/ToggNormal");
_toggMile = UITools.findChild<Toggle>(_window, "GoodsListWin/Top/ToggleGroup/ToggMile");

_txtNotice = UITools.findChild<QWText>(_window, "GoodsListWin/Top/Notice");
_txtMyLottery = UITools.findChild<QWText>(_window, "GoodsListWin/Top/Lottery/MyLottery");
// The mile toggle is hidden, but SwitchSelectedType still switches it on when the data asks for
// GoodsMile.
_toggMile.gameObject.SetActive(false);
_txtNotice.text = string.Empty;

_goHotGoods = _window.Find("GoodsListWin/Bottom/HotGoodsPanel").gameObject;
_goNormalGoods = _window.Find("GoodsListWin/Bottom/NormalGoodsPanel").gameObject;
_goMileGoods = _window.Find("GoodsListWin/Bottom/MileGoodsPanel").gameObject;
_goGoodsExchangeWin = _window.Find("GoodsExchangeWin").gameObject;
_goGoodsExchangeOrderPanel = _window.Find("GoodsListWin/GoodsExchangeOrderPanel").gameObject;

// The exchange window stays hidden until a goods item is clicked.
_goGoodsExchangeWin.SetActive(false);
InitSubViewScript();

}
/// <summary>
/// Reuses a sub-view component when the prefab already has one, otherwise adds it. The goods style
/// and ParentWindow are properties that a prefab does not save, so they are set on either.
/// </summary>
private void InitSubViewScript()
{
_goodsExchangeOrderPanel = _goGoodsExchangeOrderPanel.GetComponent<GoodsExchangeOrderPanel>();
if (_goodsExchangeOrderPanel == null)
{
_goGoodsExchangeOrderPanel.AddComponent<GoodsExchangeOrderPanel>();
_goodsExchangeOrderPanel = _goGoodsExchangeOrderPanel.GetComponent<GoodsExchangeOrderPanel>();
}
_goodsExchangeOrderPanel.gameObject.SetActive(false);

var hotgoods = _goHotGoods.GetComponent<GoodsListPanel>();
if (hotgoods == null)
{
_goHotGoods.AddComponent<GoodsListPanel>();
hotgoods = _goHotGoods.GetComponent<GoodsListPanel>();
}
hotgoods.CurGoodsStyle = GoodsStyle.Hot;
var specialgoods = _goNormalGoods.GetComponent<GoodsListPanel>();
if (specialgoods == null)
{
_goNormalGoods.AddComponent<GoodsListPanel>();
specialgoods = _goNormalGoods.GetComponent<GoodsListPanel>();
}
specialgoods.CurGoodsStyle = GoodsStyle.Normal;
var milegoods = _goMileGoods.GetComponent<GoodsListPanel>();
if (milegoods == null)
{
_goMileGoods.AddComponent<GoodsListPanel>();
milegoods = _goMileGoods.GetComponent<GoodsListPanel>();
}
milegoods.CurGoodsStyle = GoodsStyle.Mile;
_goodsExchangeWin = _goGoodsExchangeWin.GetComponent<GoodsExchangeWin>();
if (_goodsExchangeWin == null)
{
_goGoodsExchangeWin.AddComponent<GoodsExchangeWin>();
_goodsExchangeWin = _goGoodsExchangeWin.GetComponent<GoodsExchangeWin>();
}
_goodsExchangeWin.ParentWindow = this;

}
protected override void onShow()
{
base.onShow();
if (data != null)
{
// The data must unbox to SelectedGoodsType (or its underlying int), or this cast throws.
_defaultSelectedType = (SelectedGoodsType)data;
}
SwitchSelectedType();
MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ReqMysteryShopNotice();
// Recharge items are requested only when the manager does not already hold server data for this
// shop.
if (!ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.HasServerData(VipRechargeType.MysteryShop))
{
ManagerBase<VipRechargeManager, IVipRechargeManager>.instance.ReqVipRechargeItems(VipRechargeType.MysteryShop, true, null);
}
// OnAccountInfoChanged keeps this balance current after the window is shown.
_txtMyLottery.text = DataModule<DataUser>.instance.lottery.ToString();
Singleton<LogManager, ILogManager>.instance.openMysteryShop();

}
private void SwitchSelectedType()
{
// Any value outside the enum falls to the hot tab; for example, (SelectedGoodsType)5 takes the
// default branch.
switch (_defaultSelectedType)
{
case SelectedGoodsType.GoodsHot:
_toggHot.isOn = true;
break;
case SelectedGoodsType.GoodsNormal:
_toggNormal.isOn = true;
break;
case SelectedGoodsType.GoodsMile:
_toggMile.isOn = true;
break;
default:
_toggHot.isOn = true;
break;
}
}
protected override void onStart()
{
register(Event_UI.recvMysteryShopNoticeGottenNotify, MysteryShopNoticeGottenNotify);
register(Event_UI.recvOnGoodsItemClick, OnGoodsItemClick);
register(Event_Commen.recvUpdateAccountInfo, OnAccountInfoChanged);
register(Event_UI.recvReqReplenishmentNotify, ReqReplenishmentNotify);
register(Event_UI.recvExchangeGoodsNotify, ExchangeGoodsNotify);
register(Event_UI.recvExchangeRechargeNotify, ExchangeRechargeNotify);
}
private void OnBtnOrderClick()
{
_goGoodsExchangeOrderPanel.SetActive(true);
_goodsExchangeOrderPanel.Show();
}
private void MysteryShopNoticeGottenNotify(int id, object param)
{
string notice = param.ToString();
_txtNotice.text = notice;
}
private void ExchangeGoodsNotify(int id, object param)
{
string error = string.Empty;
WaitWindow.instance.hide();
// The event parameter must be a GoodExchangeResult, or this cast throws.
goodExchangeResult = (GoodExchangeResult)param;
if (goodExchangeResult.HttpResult == HttpResult.Succ)
{
// When payment is needed, the notice fills its two placeholders with the reply's lottery and rmb
// values. Cancel leads to CanclePay and OK leads to GoPay.
if (goodExchangeResult.NeedPay)
{
error = LanguageManager.getValue(180110003);
error = string.Format(error, goodExchangeResult.lottery, goodExchangeResult.rmb);
MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(10000086), CanclePay);
MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(180110004), GoPay);
MessageNotify.instance.showNotify(error, string.Empty, false, true);
}
else
{
_goGoodsExchangeWin.SetActive(false);
MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150044));
Singleton<LogManager, ILogManager>.instance.exchangeSucc();
}
// The list is refreshed after every successful reply, whether or not payment is still pending.
ReReqGoodsList();
}
else
{
Singleton<LogManager, ILogManager>.instance.exchangeFailed(goodExchangeResult.ErrorMsg);
MessageNotify.instance.showMessageNotify(goodExchangeResult.ErrorMsg);
}
}
private void OnAccountInfoChanged(int nEvent, object param)
{
_txtMyLottery.text = DataModule<DataUser>.instance.lottery.ToString();
}
private void ReReqGoodsList()
{
GoodsStyle style;
// The first toggle found on decides the style, checked in the order hot, normal, mile. If none is
// on, it falls back to hot.
if (_toggHot.isOn)
style = GoodsStyle.Hot;
else if (_toggNormal.isOn)
style = GoodsStyle.Normal;
else if (_toggMile.isOn)
style = GoodsStyle.Mile;
else
style = GoodsStyle.Hot;
MonoManagerBase<MysteryShopManager, IMysteryShopManager>.instance.ReqGoodsList(style);
}
private void OnGoodsItemClick(int id, object param)
{

_goGoodsExchangeWin.SetActive(true);
GoodsModel model = (GoodsModel)param;
_goodsExchangeWin.Show(model);

}
private void ReqReplenishmentNotify(int id, object param)
{
// The event parameter must be a ReplenishmentResult.
ReplenishmentResult eData = (ReplenishmentResult)param;
if (eData.HttpResult == HttpResult.Succ)
{
// Only the Cancel button leads to charging; the OK button gets no callback.
MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(150036), GoCharge);
MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150236), null);
MessageNotify.instance.showNotify(eData.Description, string.Empty, false, true);
}
else
{
MessageNotify.instance.showMessageNotify(eData.ErrorMsg);
}
}
private void GoCharge()
{
MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
}
private void CanclePay()
{
Singleton<LogManager, ILogManager>.instance.exchangeCancel();
_goGoodsExchangeWin.SetActive(false);
// After cancelling, the order panel opens in place of the exchange window.
OnBtnOrderClick();
}
private void GoPay()
{
_goGoodsExchangeWin.SetActive(false);
// Nothing is paid before a first exchange reply has been stored.
if (goodExchangeResult == null)
return;
// The first pay source is used by default and the second one on iOS.
int platformLogin = MonoManagerBase<ClientManager, IClientManager>.instance.client.firstSdkPayFrom;
if (GlobalTool.IsiOS())
{
platformLogin = MonoManagerBase<ClientManager, IClientManager>.instance.client.secondSdkPayFrom;
}
// The payment pairs the reply's rechargeId and exchangeId under the fixed NovicePackage recharge
// type.
MonoManagerBase<PaymentManger, IPaymentManger>.instance.pay(new RechargeItem(goodExchangeResult.rechargeId, RechargeType.NovicePackage, platformLogin, goodExchangeResult.exchangeId));
}
private void ExchangeRechargeNotify(int nEvent, object param)
{
// A recharge-exchange notification counts as a successful exchange and opens the order panel.
Singleton<LogManager, ILogManager>.instance.exchangeSucc();
OnBtnOrderClick();
}
}
