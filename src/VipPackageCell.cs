/*
 * Drives one toggle cell in the package list: it shows a package's icon and its price in the name
 * text, and broadcasts that package when the toggle is switched on.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class VipPackageCell : MonoBehaviour
{
	private QWText _cellName;
	private UnityEngine.UI.Image _toggleImage;

	private VipPackageInfo _vipPackageData;
	private Toggle _toggle;

	/// <summary>
	/// The child lookups and the listener are set up here, so updateCell relies on Awake having run
	/// first.
	/// </summary>
	private void Awake()
	{
		_cellName = UITools.findChild<QWText>(transform, "Text");
		_toggleImage = UITools.findChild<UnityEngine.UI.Image>(transform, "Icon");
		_toggle = GetComponent<Toggle>();
		_toggle.onValueChanged.AddListener(OnToggleValueChange);
	}

	public void updateCell(VipPackageInfo data)
	{
		_vipPackageData = data;

		VipRechargeItem vipRechargeItem = DataVipRecharge.instance.GetItemFromLocal((int) data.recharge_id);

		// If no local recharge item is found, the icon keeps whatever it showed before.
		if (vipRechargeItem != null)
		{
			string image = vipRechargeItem.icon;
			ImageEx.setPic(_toggleImage, "Atlas/VipPackage/VipPackage", image);
		}

		_cellName.text = string.Format(LanguageManager.getValue(150401), _vipPackageData.price);
	}

	private void OnToggleValueChange(bool toggleValue)
	{
		// Switching the toggle off sends nothing.
		if (toggleValue)
		{
			EventSystem.sendEvent((System.Enum) Event_UI.OnVipPackageToggleChange, _vipPackageData);
		}
	}
}
