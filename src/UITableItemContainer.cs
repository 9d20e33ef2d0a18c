/*
 * Hosts one pooled table cell inside a container RectTransform. When the cell is shown, the
 * container takes an instance of prefabPath from PoolManager, stretches it to fill itself and
 * hands it data through init before show. canShow lets the owning table test whether the
 * container, moved by a given offset, still overlaps the table area. clear returns the instance to
 * the pool, while release destroys it and clears the item.
 */
using UnityEngine;
using ValbeRo;

public class UITableItemContainer : MonoBehaviour
{

	public string prefabPath;

	public object data;

	private GameObject _itemGameObj;

	private RectTransform _transRect;

	private UITableItemBase _item;

	public Vector2 size;

	void Awake ()
	{
		_transRect = gameObject.GetComponent<RectTransform> ();
	}

	void Start ()
	{

	}

	/// <summary>
	/// Returns null when the pool yields nothing; otherwise anchors 0..1 with zero sizeDelta make
	/// the item exactly fill this container.
	/// </summary>
	UITableItemBase createItem ()
	{
		_itemGameObj = PoolManager.instance.getGameObject (prefabPath, 20u);
		if (_itemGameObj == null) {
			return null;
		}
		_itemGameObj.layer = gameObject.layer;
		_itemGameObj.transform.SetParent (transform);
		RectTransform itemTransform = _itemGameObj.GetComponent<RectTransform> ();
		if (itemTransform == null) {
			itemTransform = _itemGameObj.AddComponent<RectTransform> ();
		}
		itemTransform.anchoredPosition3D = Vector3.zero;
		itemTransform.anchorMin = Vector2.zero;
		itemTransform.anchorMax = Vector2.one;
		itemTransform.pivot = Vector2.zero;
		itemTransform.sizeDelta = Vector2.zero;
		itemTransform.localScale = Vector3.one;
		_itemGameObj.SetActive (true);
		
		return _itemGameObj.GetComponent<UITableItemBase> ();
	}

	public void show ()
	{
		// The null check makes repeated calls harmless: the item is created and initialised only
		// once until clear or release resets _itemGameObj.
		if (_itemGameObj == null) {
			_item = createItem ();
			_item.init (data);
			_item.show ();
		}
	}

	public void release ()
	{
		if (_itemGameObj != null) {
			Destroy (_itemGameObj);
		}
		_itemGameObj = null;
		if (_item!=null) {
			_item.clear();
		}
	}

	public void clear ()
	{
		if (_itemGameObj != null) {
			PoolManager.instance.recycle (_itemGameObj, 0f);
		}
		_itemGameObj = null;
	}

	public bool canShow (Vector2 move, Vector2 tableSize)
	{
		// With size (100,50) and tableSize (400,300), x stays visible from -50 to 450 and y from
		// -325 to 25, since rows extend downward as negative y.
		Vector2 anchorPos = _transRect.anchoredPosition + move;
		if (anchorPos.x + size.x * 0.5f<0) {
			return false;
		}
		if (anchorPos.x > tableSize.x + size.x * 0.5f) {
			return false;
		}
		if (anchorPos.y > size.y * 0.5f) {
			return false;
		}
		if (anchorPos.y < -(tableSize.y + size.y * 0.5f)) {
			return false;
		}
		return true;
	}

}
