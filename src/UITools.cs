/*
 * Static helpers for building UI hierarchies. They look up named children and fetch or attach
 * components on them, create or reparent child objects with reset local transforms and the
 * parent's layer, and set renderer sorting layers. findChild and find both return null for a null
 * parent or an empty name.
 */
using UnityEngine;
using DG.Tweening;

public class UITools
{
	public UITools ()
	{
	}

	/// <summary>
	/// 根据名字,查询子类,
	/// 如果没取到node,自动创建
	/// </summary>
	public static T findChild<T> (Transform tfParent, string strName,bool autoCreate = false)
		where T : Component
	{
		if (tfParent == null || string.IsNullOrEmpty (strName)) {
			return null;
		}

		// When the child exists but lacks T, the component is added only if autoCreate is set;
		// otherwise null is returned.
		Transform tf = tfParent.FindChild (strName);
		if (tf != null) {
			T c = tf.gameObject.GetComponent<T> ();
			if (c == null) {
				if (autoCreate) {
					c = tf.gameObject.AddComponent<T> ();
				}
			}

			return c;
		} else {
			if (autoCreate) {
				// A missing child is created through addChild, so it starts with unit scale, zero
				// position and the parent's layer.
				GameObject go = addChild (tfParent, strName);

				return go.AddComponent<T> ();
			}
		}

		return null;
	}

	public static T find<T> (Transform tfParent, string strName)
		where T : Component
	{
		if (tfParent == null || string.IsNullOrEmpty (strName)) {
			return null;
		}
		
		Transform tf = tfParent.FindChild (strName);
		if (tf == null) {
			return null;
		}

		T c = tf.gameObject.GetComponent<T> ();
		// Unlike findChild, an existing child always gets T attached when missing, but an absent
		// child is never created.
		if (c == null) {
			c = tf.gameObject.AddComponent<T> ();
		}
		
		return c;
		
	}

	/// <summary>
	/// 增加一个子节点
	/// </summary>
	/// <param name="tfParent">Tf parent.</param>
	/// <param name="strName">String name.</param>
	public static GameObject addChild (Transform tfParent, string strName)
	{
		GameObject go = new GameObject (strName);
		go.transform.SetParent (tfParent);
		go.transform.localScale = Vector3.one;
		go.transform.localPosition = Vector3.zero;
		go.layer = tfParent.gameObject.layer;
		
		return go;
	}

	public static void addChild (Transform tfParent, GameObject child, bool reset = true)
	{
		if (tfParent == null) {
			return;
		}

		if (child == null) {
			return;
		}

		// Only position is always zeroed; scale is reset to one only when reset is true, and
		// rotation is left as it was.
		child.transform.SetParent (tfParent);
		child.transform.localPosition = Vector3.zero;
		if (reset) {
			child.transform.localScale = Vector3.one;
		}
	}

	public static void setDepth (GameObject gameObject, UIDepth.SortingLayerName sortLayer, int layer)
	{
		if (gameObject == null) {
			return;
		}
		Renderer[] dnArray = gameObject.GetComponentsInChildren<Renderer> ();
		for (int i =dnArray.Length-1; i>=0; --i) {
			// A sortLayer of zero or less leaves every renderer unchanged. Otherwise each renderer
			// under the object gets the name returned by GlobalTool.GetDescription.
			if (sortLayer <= 0) {
				continue;
			}
			dnArray [i].sortingLayerName = GlobalTool.GetDescription (sortLayer);
		}
	}
}
