/*
 * Presents the player's VIP level, the progress bar toward the next level, and a toggle list of
 * VIP gift packages with a detail panel. onAwake looks up the widgets and hooks the privileges
 * button. onShow subscribes RefreshUi to the package-info event before requesting the data from
 * the package manager. RefreshUi then updates the level display and rebuilds the package cells,
 * selecting the first one.
 */
using DG.Tweening;
using QWData;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class VipPackageWindow_Yuenan : WindowBase
{
	private Text _vipLevel;

	private QWText _vipExpLabel;

	private QWButton _btnVipPrivileges;

	private Slider _vipExpSlider;

	private Text _sliderLabel;

	private Transform _content;

	private ToggleGroup _toggleGroup;

	private VipPackageDetail_Yuenan _detailPanel;

	/// <summary>
	/// Packages behind the current cells, chosen by VIP level when the list is rebuilt.
	/// </summary>
	private List<VipPackageInfo> _giftList;

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onAwake()
	{
		base.onAwake();
		_vipLevel = TransformEx.FindChild<Text>(_window, "TopGround/Vip/VipLevel", false);
		_vipExpLabel = TransformEx.FindChild<QWText>(_window, "TopGround/VipExp", false);
		_btnVipPrivileges = TransformEx.FindChild<QWButton>(_window, "TopGround/BtnVip", false);
		_vipExpSlider = TransformEx.FindChild<Slider>(_window, "TopGround/Slider", false);
		_sliderLabel = TransformEx.FindChild<Text>(_window, "TopGround/Slider/Text", false);
		_content = _window.FindChild("WinGround/TableList/Viewport/Content");
		_toggleGroup = _content.GetComponent<ToggleGroup>();
		// Each lookup path must exist under _window; the toggle group lives on the list content
		// node.
		_detailPanel = TransformEx.FindChild<VipPackageDetail_Yuenan>(_window, "WinGround/VipPackageDetail", false);
		_btnVipPrivileges.onClickFunc = new System.Action(ShowVipPrivilegesWindow);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected override void onShow()
	{
		base.onShow();
		// Subscribing first means the reply event finds RefreshUi already registered; nothing is
		// drawn until that event fires.
		register(Event_UI.recvVipPackageInfo, RefreshUi);
		ValbeRo.MonoManagerBase<VipPackageManager, ValbeRo.IVipPackageManager>.instance.SendVipPackageInfoReq();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void RefreshUi(int id, object parma)
	{
		SetVipInfo();
		SetToggleButton();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetVipInfo()
	{
		int vipLevel = (int)DataModule<DataUser>.instance.vipLevel;
		int maxVipLevel = DataModule<DataVip>.instance.MaxVipLevel();
		float current = 0f;
		float total = 1f;
		float remain = 0f;
		_vipLevel.text = vipLevel.ToString();
		// The max level has no further threshold, so the slider is filled and the progress texts
		// are hidden.
		if (vipLevel != maxVipLevel)
		{
			if (vipLevel > 0)
			{
				LanvoVex.tDictVip dictVip = DataModule<DataVip>.instance.GetVipData(vipLevel);
				// For a level with VIP_EXP 200 and VIP_EXP_Interval 500 and a recharge total of
				// 350, the band is 300 wide, current is 150 and remain is 150, giving a slider of
				// 0.5 and the label 150/300.
				total = dictVip.VIP_EXP_Interval - dictVip.VIP_EXP;
				current = (long)DataModule<DataUser>.instance.totalRechge - dictVip.VIP_EXP;
				remain = dictVip.VIP_EXP_Interval - (long)DataModule<DataUser>.instance.totalRechge;
			}
			else
			{
				// At level 0 the target is level 1's VIP_EXP: with 100 needed and 40 recharged the
				// slider shows 0.4 and remain is 60.
				LanvoVex.tDictVip vipData = DataModule<DataVip>.instance.GetVipData(1);
				current = (float)DataModule<DataUser>.instance.totalRechge;
				total = vipData.VIP_EXP;
				remain = total - current;
			}
			_vipExpSlider.value = current / total;
			_sliderLabel.text = current + "/" + total;
			// The localized format takes the remaining amount and the next level as its two
			// arguments.
			_vipExpLabel.text = string.Format(NGui2UGui.ConvertColor(ValbeRo.LanguageManager.getValue(140882)), new object[2]
			{
				remain,
				vipLevel + 1
			});
			_sliderLabel.gameObject.SetActive(true);
			_vipExpLabel.gameObject.SetActive(true);
		}
		else
		{
			_vipExpSlider.value = 1f;
			_sliderLabel.gameObject.SetActive(false);
			_vipExpLabel.gameObject.SetActive(false);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void SetToggleButton()
	{
		ClearToggleList();
		if (DataModule<DataUser>.instance.vipLevel == 0)
		{
			_giftList = DataModule<DataVipPackage>.instance.NextLevelGiftList;
		}
		else
		{
			_giftList = DataModule<DataVipPackage>.instance.GiftList;
		}
		string prefabPath = "UIItem/PackageCell";
		GameObject resource = ValbeRo.ManagerBase<ValbeRo.ResourceManager, ValbeRo.IResourceManager>.instance.getResource<GameObject>(prefabPath);
		// A missing prefab stops the rebuild, leaving no cells and the detail panel unchanged.
		if (resource == null)
		{
			return;
		}
		for (int i = 0; i < _giftList.Count; i++)
		{
			GameObject resourceClone = ValbeRo.ManagerBase<ValbeRo.ResourceManager, ValbeRo.IResourceManager>.instance.getResourceClone(resource);
			resourceClone.transform.SetParent(_content);
			// Parenting keeps world scale by default, so the local scale is forced back to one.
			resourceClone.transform.localScale = Vector3.one;
			VipPackageCell vipPackageCell = resourceClone.gameObject.AddComponent<VipPackageCell>();
			if (vipPackageCell != null)
			{
				vipPackageCell.updateCell(_giftList[i]);
			}
			resourceClone.gameObject.SetActive(true);
			Toggle toggle = resourceClone.GetComponent<Toggle>();
			if (toggle == null)
			{
				toggle = resourceClone.AddComponent<Toggle>();
			}
			// The shared group allows one selected package; index 0 is turned on and shown in the
			// detail panel, and with no packages the panel is not updated.
			toggle.group = _toggleGroup;
			if (i == 0)
			{
				toggle.isOn = true;
				_detailPanel.InitPackageData(_giftList[i]);
			}
		}
		ValbeRo.ManagerBase<ValbeRo.ResourceManager, ValbeRo.IResourceManager>.instance.unloadResource(prefabPath);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ShowVipPrivilegesWindow()
	{
		WindowManager.CreateWindow<VipPrivilegesWindow>(true, true, true, null);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ClearToggleList()
	{
		if (_giftList != null)
		{
			_giftList.Clear();
		}
		// Destroyed cells remain until the end of the frame, so they coexist with the newly added
		// ones during this call.
		foreach (Transform item in _content)
		{
			UnityEngine.Object.Destroy(item.gameObject);
		}
	}
}
