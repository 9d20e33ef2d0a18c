/*
 * Drives the goods exchange panel. Show loads a GoodsModel into the detail sub-view and requests a
 * description when the model has none; the description reply is written back only when its goods
 * id matches the current model. An exchange check reply either shows an error, passes item types 2
 * and 10 to the detail view's ExchangeCoin, or switches to the confirmation sub-view. The return
 * button and the cancel registration both close the panel.
 */
using UnityEngine;
using UnityEngine.UI;

using ValbeRo;
using QWData;
using IxbeRa;

public class GoodsExchangeWin : QWMonoBehaviour {

	//TopArea
	private QWButton _btnReturn;
	//BottomArea
	private GameObject _goGoodsDetailWin;
	private GoodsDetailWin _goodsDetailWin;

	private GameObject _goGoodsExchangeConfirm;
	private GoodsExchangeConfirm _goodsExchangeConfirm;

	private GoodsModel _goodsModel;

	private Canceler _canceler;

	public MysteryShopWindow ParentWindow { get; set; }

	void Awake() {
		
		// Awake runs before Start, so the children and sub-view scripts exist before Start
		// registers the event handlers that use them.
		_btnReturn = _transform.Find ("Top/Left/BtnReturn").GetComponent<QWButton> ();
		_goGoodsDetailWin = _transform.Find ("Bottom/GoodsDetailWin").gameObject;
		_goGoodsExchangeConfirm = _transform.Find ("Bottom/GoodsExchangeConfirm").gameObject;
		_btnReturn.onClickFunc = OnBtnReturnClick;
		InitSubViewScript ();
	}

	void Start() {
		
		register (Event_UI.recvGoodsDescGottenNotify, GoodsDescGottenNotify);
		register (Event_UI.recvExchangeCheckNotify, ExchangeCheckNotify);
	}

	private void ExchangeCheckNotify(int id, object param) {

		MysteryShopResult resultModel = (MysteryShopResult)param;

		// On failure the wait window is hidden and the server's error message is shown; the
		// panel's state is left as it was.
		if (resultModel.HttpResult != HttpResult.Succ) {

			WaitWindow.instance.hide();
			MessageNotify.instance.showMessageNotify(resultModel.ErrorMsg, null);
			return;
		} 

		// Item types 2 and 10 skip the confirmation view, and the wait window is not hidden on
		// this path.
		if (_goodsModel.itemType == 2 || _goodsModel.itemType == 10) {
			
			_goodsDetailWin.ExchangeCoin ();
			return;
		}

		WaitWindow.instance.hide();

		// The return button is hidden while the confirmation view is open;
		// CloseGoodsExchangeConfirmView restores both.
		_btnReturn.gameObject.SetActive (false);
		_goGoodsExchangeConfirm.SetActive (true);
		_goodsExchangeConfirm.GoodsModel = _goodsModel;
		_goodsExchangeConfirm.ClearView ();
	}

	void InitSubViewScript() {
		// If the component is missing it is added and then fetched again, so both fields are
		// non-null afterwards.
		_goodsDetailWin = _goGoodsDetailWin.GetComponent<GoodsDetailWin>();
		if (_goodsDetailWin == null) {
			_goGoodsDetailWin.AddComponent<GoodsDetailWin>();
			_goodsDetailWin = _goGoodsDetailWin.GetComponent<GoodsDetailWin>();
		}

		_goodsExchangeConfirm = _goGoodsExchangeConfirm.GetComponent<GoodsExchangeConfirm>();
		if (_goodsExchangeConfirm == null) {
			_goGoodsExchangeConfirm.AddComponent<GoodsExchangeConfirm>();
			_goodsExchangeConfirm = _goGoodsExchangeConfirm.GetComponent<GoodsExchangeConfirm>();
		}
		// Set for a confirmation already on the prefab as well, since the property is not saved
		// with it.
		_goodsExchangeConfirm.ParentWin = this;
	} 

	// ------------------ Outer Invocation Begin ----------------------
	public void Show(QWData.GoodsModel  goodsModel) {

		// The previous registration is removed first, so repeated Show calls keep just one
		// canceler.
		MonoManagerBase<CancelManager, ICancelManager>.instance.UnRegister (_canceler);
		_canceler = MonoManagerBase<CancelManager, ICancelManager>.instance.Register (OnBtnReturnClick, true);
		
		_goodsModel = goodsModel;

		_btnReturn.gameObject.SetActive (true);

		_goGoodsExchangeConfirm.SetActive (false);

		_goGoodsDetailWin.SetActive (true);
		_goodsDetailWin.SetGoodsDetail (goodsModel);	

		// A description cached on the model avoids the request; GoodsDescGottenNotify fills that
		// cache.
		if (!StringTools.IsNullOrEmpty ((_goodsModel.description))) {

			_goodsDetailWin.SetGoodsDescription (_goodsModel.description);
		} else {

			MysteryShopManager.instance.ReqGoodsDescription (goodsModel.itemId);
		}
	}

	private void GoodsDescGottenNotify(int id, object param) {

		// Replies that arrive before any Show has set a model are ignored.
		if (SystemObjectEx.IsNullOrDestroyed (_goodsModel))
			return;

		GoodsDescriptionResult descResult = (GoodsDescriptionResult)param;

		if (descResult.HttpResult != HttpResult.Succ)
			return;

		uint gotGoodsId = 	descResult.GoodsId;

		// GoodsId is a uint compared as its decimal string, e.g. 1203 matches itemId "1203";
		// replies for other goods are dropped.
		if (!gotGoodsId.ToString ().Equals (_goodsModel.itemId))
			return;

		_goodsModel.description = descResult.GoodsDescription;
		_goodsModel.score = descResult.GoodsScore;
		_goodsDetailWin.SetGoodsDescription (descResult.GoodsDescription);

	}
	// ------------------ Outer Invocation End ------------------------

	private void OnBtnReturnClick() {

		// The canceler is removed so a later cancel does not call this handler for a hidden panel.
		gameObject.SetActive (false);
		MonoManagerBase<CancelManager, ICancelManager>.instance.UnRegister (_canceler);
	}

	protected override void OnDestroy() {

		base.OnDestroy ();

		// Skipped when no manager instance has been created.
		if (MonoManagerBase<CancelManager, ICancelManager>.isCreatedInstance ()) {

			MonoManagerBase<CancelManager, ICancelManager>.instance.UnRegister (_canceler);
		}
	}

	public void CloseGoodsExchangeConfirmView() {

		_btnReturn.gameObject.SetActive (true);
		_goGoodsExchangeConfirm.SetActive (false);
	}

}
