/*
 * Answers VIP table queries. The rows are loaded lazily from DictManager whenever a query finds
 * the cached list empty, and the current user's row becomes a sign-in multiplier.
 */
using System;
using System.Collections.Generic;
using ValbeRo;
using LanvoVex;

namespace QWData
{
    public class DataVip : DataModule<DataVip>
    {
		List<tDictVip> _vipList = new List<tDictVip>();

		private void LoadDictVip()
		{
			List<tDictVip> list = DictManager.instance.getDictList<tDictVip>();
			if(null != list)
			{
				_vipList = list;
			}
		}

		public int MaxVipLevel()
		{
			// If the dictionary returns null, the list stays empty and loading is retried on every
			// call.
			if(_vipList.Count <= 0)
			{
				LoadDictVip();
			}

			int maxLevel = 0;
			int listCount = _vipList.Count;

			for(int i = 0;i < listCount;++i)
			{
				if(_vipList[i].VIP_LEVEL > maxLevel)
				{
					maxLevel = _vipList[i].VIP_LEVEL;
				}
			}

			// Returns 0 when there are no rows.
			return maxLevel;
		}

		public tDictVip GetVipData(int vipLevel)
		{
			if(_vipList.Count <= 0)
			{
				LoadDictVip();
			}

			int listCount = _vipList.Count;
			for(int i = 0;i < listCount;++i)
			{
				if(_vipList[i].VIP_LEVEL == vipLevel)
				{
					return _vipList[i];
				}
			}

			return null;
		}

		public float GetVipSignInPlus()
		{
			int vipLevel = (int)DataUser.instance.vipLevel;
			tDictVip vipData = GetVipData(vipLevel);

			if(null != vipData)
			{
				// The value is stored as a percentage, so 150 becomes 1.5. When there is no row
				// for the level, the multiplier is 1.
				return vipData.VIP_SIGNIN_PLUS / 100f;
			}

			return 1f;
		}

    }
}
