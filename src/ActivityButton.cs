/*
 * Drives one selectable activity tab in a toggle group. Awake caches the child Icon image and Text
 * label, and Init then stores an activity record and fills them in. Init also asks the red-dot
 * manager for a badge when the activity has a red-dot type. Assigning toggleGroup wires the Toggle
 * so that switching it on tells the activity manager to switch to this activity.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using FishStructs;
using QWData;   

public class ActivityButton : QWMonoBehaviour
{
	private ActivityInfo _itemData;
	private Image _iconImg;
	private QWText _title;
	private Toggle _toggle;
	
	/// <summary>
	/// The Toggle is fetched lazily. Listeners are cleared before OnSelect is added, so assigning a
	/// group twice still leaves exactly one OnSelect handler.
	/// </summary>
	public ToggleGroup toggleGroup{
		set{
			if (SystemObjectEx.IsNullOrDestroyed (_toggle)) {
				_toggle = transform.GetComponent<Toggle>();
			}
			_toggle.group = value;
			_toggle.onValueChanged.RemoveAllListeners();
			_toggle.onValueChanged.AddListener (OnSelect);
		} 
	}

	/// <summary>
	/// SetOn can run before toggleGroup is assigned. Turning an off toggle on raises
	/// onValueChanged, but that only reaches OnSelect once the toggleGroup setter has added the
	/// listener.
	/// </summary>
	public void SetOn()
	{
		if (SystemObjectEx.IsNullOrDestroyed (_toggle)) {
			_toggle = transform.GetComponent<Toggle> ();
		}

		if (!SystemObjectEx.IsNullOrDestroyed (_toggle)) {
			_toggle.isOn = true;
		}
	}
	void Awake ()
	{
		_iconImg = UITools.findChild<Image> (transform, "Icon", false);
	_title = UITools.findChild<QWText> (transform, "Text", false);
}
	
	void Start ()
	{

	}
	
	public void Init (ActivityInfo data)
	{
		_itemData = data;
		show ();
	}
	
	void show ()
	{
		if (!SystemObjectEx.IsNullOrDestroyed(_itemData)) {
			
			if (!SystemObjectEx.IsNullOrDestroyed(_title)){
				_title.text = _itemData.title;
			}
			if (!SystemObjectEx.IsNullOrDestroyed(_iconImg)) {

				ImageEx.setPic(_iconImg,"Atlas/Activity/Activity",_itemData.config.strButtonPicture);
			}
			// A red dot is set up on every show call; calling Init again reuses the button's receiver.
			if (_itemData.config.redDot != RedDotType.None){
				Vector2 offset = new Vector2(-10,-20);
				ValbeRo.ManagerBase<RedDotManager,IRedDotManager>.instance.CreateRecver(_itemData.config.redDot,_transform,offset,RedDotGroup.Activity);
			}
		}
	}
	
	
	
	void OnSelect (bool flag)
	{
		if (!SystemObjectEx.IsNullOrDestroyed(_itemData)) {
			// Only the on-transition switches activity; the off event from the previously selected
			// toggle in the group is ignored.
			if (flag){
			MonoManagerBase<ActivityManager,ValbeRo.IActivityManager>.instance.SwitchActivity(_itemData.config.type);
			}
		}
	}


}
