/*
 * Lists mystery shop goods of one GoodsStyle. Start requests the list and shows a wait window, and
 * the matching reply fills the table from the corresponding list in DataMysteryShop. If the
 * request is not sent or the reply fails, the table is swapped for a refresh button that retries
 * the same request. CurGoodsStyle must be set before Start, because both the request and the reply
 * filter read it.
 */
using UnityEngine;

using QWData;
using ValbeRo;
using IxbeRa;

public class GoodsListPanel : QWMonoBehaviour {

	private GameObject _goTableList;
	protected UITable _tableList;

	private GameObject _goRefresh;
	private QWButton _btnRefresh;

	public GoodsStyle CurGoodsStyle { get; set; }

	void Awake() {
		
		_goTableList = _transform.Find ("TableList").gameObject;
		_goTableList.SetActive (true);
		_tableList = _transform.Find ("TableList/Viewport/Content").GetComponent<UITable> ();
		_tableList.SetItemPrefab ("UIItem/MysteryShopItem", "MysteryShopItemCell");

		_goRefresh = _transform.Find ("Refresh").gameObject;
		_goRefresh.SetActive (false);

		_btnRefresh = UITools.findChild<QWButton> (_transform, "Refresh/BtnRefresh");

		_btnRefresh.onClickFunc = OnBtnRefreshClick;
	}

	void Start() {

		register (Event_UI.recvGoodsListGottenNotify, GoodsListGottenNotify);

		// A false result is handled like a failed reply: no wait window, and refresh is shown at
		// once.
		if (!MysteryShopManager.instance.ReqGoodsList (CurGoodsStyle)) {

			SetRefreshActive (true);
			return;
		} 

		WaitWindow.instance.show ();
	}

	void GoodsListGottenNotify(int id, object param) {

		GoodsListResult goodsListResult = (GoodsListResult)param;
	

		if (goodsListResult == null)
			return;

		// Replies for another style are ignored without hiding the wait window.
		if (goodsListResult.CurGoodsStyle != CurGoodsStyle) 
			return;

		WaitWindow.instance.hide();

		if (goodsListResult.HttpResult != HttpResult.Succ) {

			SetRefreshActive (true);
			return;
		}

		SetRefreshActive (false);

		switch (CurGoodsStyle)
		{
		case GoodsStyle.Mile:
			_tableList.ShowTable (DataModule<DataMysteryShop>.instance.MileGoodsList.ToArray (), false);
			break;
		case GoodsStyle.Normal:
			_tableList.ShowTable (DataModule<DataMysteryShop>.instance.NormalGoodsList.ToArray (), false);
			break;
		case GoodsStyle.Hot:
			_tableList.ShowTable (DataModule<DataMysteryShop>.instance.HotGoodsList.ToArray (), false);
			break;
		}
	}

	void OnBtnRefreshClick() {

		if (!MysteryShopManager.instance.ReqGoodsList (CurGoodsStyle)) {

			SetRefreshActive (true);
			return;
		}

		WaitWindow.instance.show();
	}

	void SetRefreshActive(bool isActive) {

		// The table and the refresh area are always shown one at a time.
		_goTableList.SetActive (!isActive);
		_goRefresh.SetActive (isActive);
	}
}
