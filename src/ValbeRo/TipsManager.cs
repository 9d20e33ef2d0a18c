/*
 * Creates tips either under a shared root or on a caller's transform. init must run before
 * CreateToast or CreateTimeTip, because both parent their new objects to the root that init
 * builds. The press variants attach to the given transform instead and return null when it is null
 * or destroyed.
 */
using System.Runtime.CompilerServices;
using Beebyte.Obfuscator;
using UnityEngine;

namespace ValbeRo
{
	public class TipsManager : ManagerBase<TipsManager, ITipsManager>, ITipsManager
	{
		Transform _globalRoot;

		[MethodImpl (MethodImplOptions.NoInlining)]
		public TipsManager()
		{
		}


		[MethodImpl (MethodImplOptions.NoInlining)]
		public override void init()
		{
			base.init();
			GameObject g = new GameObject("TipsManager");
            UITools.addChild(MainController.instance.GlobalUITrans, g);
			_globalRoot = g.transform;
			// As the first sibling, the root is drawn before, and therefore beneath, the other
			// children of the global UI transform.
			_globalRoot.SetAsFirstSibling();
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public ITipItem CreateToast(string msg)
		{
			GameObject g = new GameObject("TipsItem");
			UITools.addChild(_globalRoot, g);

			TipItemToast toast = g.AddComponent<TipItemToast>();
			// Start on a newly added component runs later rather than inside AddComponent, so
			// SetMsg here happens before Show. removeGO makes finishing delete the whole new
			// object.
			toast.removeGO = true;
			toast.SetMsg(msg);
			return toast;
		}


		[MethodImpl (MethodImplOptions.NoInlining)]
		public ITipItem CreateTimeTip(string msg, float time = 3f)
		{
			GameObject g = new GameObject("TipsItem");
			UITools.addChild(_globalRoot, g);

			TipItemTime item = g.AddComponent<TipItemTime>();
			item.removeGO = true;
			item.showTime = time;
			item.SetMsg(msg);
			return item;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public ITipItem CreatePressTip(string msg, Transform transform)
		{
			if (transform.IsNullOrDestroyed()) return null;
			ITipItem item = getTipItem<TipItemDownUp>(transform);
			item.SetMsg(msg);
			return item;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public ITipItem CreatePressTipCustom(string msg, Transform transform)
		{
			if (transform.IsNullOrDestroyed()) return null;
			ITipItem item = getTipItem<TipItemCustom>(transform);
			item.SetMsg(msg);
			return item;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		T getTipItem<T>(Transform transform) where T : TipItemBase
		{
			T item = transform.gameObject.GetComponent<T>();
			if (item.IsNullOrDestroyed())
			{
				item = transform.gameObject.AddComponent<T>();
			}
			return item;
		}
	}
}
