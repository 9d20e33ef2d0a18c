/*
 * Plays coin and gold effects on the current controller's UI through two effect groups that are
 * created on first use. The groups sit under the window manager's effect container, and coins fly
 * toward the controller's coin transform. Every lookup goes through the persistent main
 * controller, and a lookup returns null, rather than throwing, when part of that chain is missing
 * or destroyed.
 */
using UnityEngine;

namespace ValbeRo
{
	public class CoinEffectManager : MonoManagerBase<CoinEffectManager,ICoinEffectManager>,ICoinEffectManager
	{
		/// <summary>
		/// Reads the current controller's CoinTrans only while nothing is cached. Unity's
		/// overloaded null check also treats a destroyed Transform as null, so a destroyed target
		/// is looked up again on the next read.
		/// </summary>
		Transform destTrans
		{
			get
			{
				if (_destTrans == null)
				{
					if (SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.IsNullOrDestroyed() ||
					    SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.curController.IsNullOrDestroyed())
						return null;
					
					_destTrans = SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.curController.CoinTrans;
					
					if (_destTrans == null)
						return null;
				}
				
				return _destTrans;
			}
		}
		
		/// <summary>
		/// Resolved afresh on every read and never cached. It returns null when the main
		/// controller, the current controller or its window manager is missing or destroyed.
		/// </summary>
		Transform parentTrans
		{
			get
			{
				if (SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.IsNullOrDestroyed() ||
				    SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.curController.IsNullOrDestroyed() ||
				    SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.curController.windowMgr.IsNullOrDestroyed())
					return null;
				
				return SingletonMonoBehaviorNoDestroy<MainController,IMainController>.instance.curController.windowMgr.effectList;
			}
		}
		
		DiedEffectMgr diedMgr
		{
			get
			{
				// Created once as a child named GoldList. When no container exists yet, it returns
				// null without caching anything, so a later read tries again.
				if (_diedMgr == null) 
				{
					Transform trans = parentTrans;
					
					if (trans == null)
						return null;
					
					GameObject obj = UITools.addChild(trans,"GoldList");
					
					_diedMgr = obj.AddComponent<DiedEffectMgr>();
					
					UIDepth depth = obj.AddComponent<UIDepth>();
					
					depth.order = 1;
					depth.uiOrder = 1;
					// Both groups get the same depth settings and the UIEffect sorting layer, so
					// gold and coin effects layer alike.
					depth.sortLayerNameKey = UIDepth.SortingLayerName.UIEffect;
				}
				
				
				return _diedMgr;
			}
		}
		
		GameCoinEffectMgr coinmgr
		{
			get
			{
				if (_coinmgr == null)
				{
					Transform trans = parentTrans;
					
					if (trans == null)
						return null;
					
					GameObject obj = UITools.addChild(trans,"CoinList");
					
					_coinmgr = obj.AddComponent<GameCoinEffectMgr>();
					
					UIDepth depth = obj.AddComponent<UIDepth>();
					
					depth.order = 1;
					depth.uiOrder = 1;
					depth.sortLayerNameKey = UIDepth.SortingLayerName.UIEffect;
					
					// Coin spacing is set only here, when the group is first built.
					_coinmgr.coinSpaceX = 0.4f;
					_coinmgr.coinSpaceY = 0.4f;
				}
				
				return _coinmgr;
			}
		}

		GameCoinEffectMgr _coinmgr;
		DiedEffectMgr _diedMgr;
		Transform _destTrans;
		
		
		
		
		public void PlayGold(int count = 0)
		{
			diedMgr.playEffect(Vector3.zero,5,2,"Gold3");
		}
		
		public void PlayCoin(int count = 0)
		{
			// Both overloads that aim at the coin target return silently without a target. The
			// overload that takes an explicit end point needs no target and skips this check.
			if (destTrans == null)
				return;
			
			coinmgr.playEffect(destTrans.position,5,2,"GoldCoin5");
		}
		
		public void PlayCoin(Vector3 from,int count = 0)
		{
			if (destTrans == null)
				return;
			
			coinmgr.playEffect(from,destTrans.position,5,2,"GoldCoin5");
		}
		
		public void PlayCoin(Vector3 from, Vector3 to, int count = 0)
		{
			coinmgr.playEffect(from,to,5,2,"GoldCoin5");
		}
		
	}
}
