/*
 * Lists the player's guns as GunEquipItem rows. Opening the window and each successful equip both
 * call ReqData, which shows the wait indicator and requests the equipped items. When the gun equip
 * list event arrives, ShowGunEquipList fills rows from the props module's gun list. It pairs each
 * gun with its equip record and then hides the wait indicator.
 */
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;
using UnityEngine;

public class GunEquipWindow : WindowBase
{
	private Transform _tableTransform;

	private GameObject _prefab;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onAwake()
	{
		_tableTransform = UITools.findChild<Transform>(_window, "GunView/Viewport/Content", false);
		_prefab = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject("UIItem/GunEquipItem", 20u);
		register(Event_UI.recvUserGunEquipList, ShowGunEquipList);
		register(Event_UI.recvEquippingItem, OnEquippingItemResult);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowGunEquipList(int nEvent, object param)
	{
		PropsInfo[] gunList = DataModule<DataProps>.instance.GunList.ToArray();
		int childIndex = 0;
		for (int i = 0; i < gunList.Length; i++)
		{
			PropsInfo gunInfo = gunList[i];
			if (SystemObjectEx.IsNullOrDestroyed(gunInfo))
			{
				return;
			}
			GameObject itemObj;
			// Existing children under Content are reused in order; a new row is made from the
			// prefab only when the list outgrows them.
			if (childIndex < _tableTransform.childCount)
			{
				itemObj = _tableTransform.GetChild(childIndex).gameObject;
			}
			else
			{
				itemObj = Object.Instantiate(_prefab, _tableTransform);
				itemObj.transform.localPosition = Vector3.zero;
				itemObj.transform.localScale = Vector3.one;
				itemObj.name = "GunEquipItem";
			}
			itemObj.SetActive(true);
			GunEquipItem item = itemObj.GetComponent<GunEquipItem>();
			// Adds the row script when the prefab object has none.
			if (item == null)
			{
				item = itemObj.AddComponent<GunEquipItem>();
			}
			GunItemEquipInfo equipInfo = DataModule<DataGunEquip>.instance.GetDataItem((uint)gunInfo.propsType);
			item.Init(gunInfo, equipInfo);
			childIndex++;
		}
		WaitWindow.instance.hide();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void OnEquippingItemResult(int nEvent, object param)
	{
		int result = (int)param;
		// A nonzero result leaves the list as it is. Zero requests fresh data so the labels and
		// countdowns reflect the new equip state.
		if (result != 0)
		{
			return;
		}
		ReqData();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onShow()
	{
		base.onShow();
		ReqData();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ReqData()
	{
		WaitWindow.instance.show(0f, false, null);
		ReqmsgBase.getNewItem<ReqUserEquipedItem>().req();
	}
}
