/*
 * Holds the client's props data: three lists of item type IDs, the PropsInfo entries built for
 * those items, compound requirements and the equipped barbette type. Other code fills the ID lists
 * and PropsInfoList through getters that hand out the live lists. The gun, torpedo and
 * game-torpedo PropsInfo lists and the cached skill and chip entries are then derived lazily from
 * PropsInfoList on first read. clear() empties all of it so a reload starts fresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace QWData
{
	public class DataProps : DataModule<DataProps>
	{
		private List<uint> _gunIdList = new List<uint>();
		private List<uint> _torpedoIdList = new List<uint>();
		private List<uint> _gameTorpedoIdList = new List<uint>();
		private List<PropsInfo> _propsInfoList = new List<PropsInfo>();
		private PropsInfo _torpedoChipsInfo;
		private List<PropsInfo> _torpedoList = new List<PropsInfo>();
		private List<PropsInfo> _gameTorpedoList = new List<PropsInfo>();
		private List<PropsInfo> _gunList = new List<PropsInfo>();
		private PropsInfo _skillLock;
		private PropsInfo _skillFrozen;
		private List<ItemCompoundNeedInfo> _itemCompoundNeedInfoList = new List<ItemCompoundNeedInfo>();

		public override void init()
		{
			base.init();
		}

		public override void onLogin()
		{
			base.onLogin();
		}


		/// <summary>
		/// Clearing the derived caches makes the next read of TorpedoList, SkillLock and the like
		/// rebuild from whatever PropsInfoList then holds. EquipBarbetteType also goes back to
		/// TYPE_UNKNOWN.
		/// </summary>
		public override void clear()
		{
			base.clear();
			_itemCompoundNeedInfoList.Clear();
			_propsInfoList.Clear();
			_torpedoIdList.Clear();
			_torpedoList.Clear();
			_gunIdList.Clear();
			_gunList.Clear();
			_gameTorpedoIdList.Clear();
			_gameTorpedoList.Clear();
			_torpedoChipsInfo = null;
			_skillLock = null;
			_skillFrozen = null;
			EquipBarbetteType = PropsType.TYPE_UNKNOWN;
		}

		#region Get

		/// <summary>
		/// Scans the list comparing the enum's numeric value with itemTypeId. Returns the first
		/// match, or null when no entry has that type.
		/// </summary>
		public ItemCompoundNeedInfo GetItemCompoundNeedInfo(PropsType type)
		{
			for (int i = 0; i < _itemCompoundNeedInfoList.Count; i++)
			{
				if ((uint)type == _itemCompoundNeedInfoList[i].itemTypeId)
				{
					return _itemCompoundNeedInfoList[i];
				}
			}
			return null;
		}

		public PropsInfo GetPropsInfoByItemTypeID(int itemTypeID)
		{
			// Converts the raw ID to a PropsType, passing TYPE_UNKNOWN as the fallback, and then
			// does the same list lookup as GetPropsInfoByPropsType.
			PropsType type = GlobalTool.getEnumValue(itemTypeID, PropsType.TYPE_UNKNOWN);
			return GetPropsInfoByPropsType(type);
		}

		public PropsInfo GetPropsInfoByItemTypeID(uint itemTypeID)
		{
			return GetPropsInfoByItemTypeID((int)itemTypeID);
		}

		public PropsInfo GetPropsInfoByPropsType(PropsType type)
		{
			// List.Find returns the first entry with that type, or null if none has been added
			// yet.
			return _propsInfoList.Find((PropsInfo o) => (o.propsType == type));
		}

		public SeatGunSkinType GetSelfSeatGunSkinType()
		{
			return GetBarbetteGunID(EquipBarbetteType);
		}

		/// <summary>
		/// The three duration variants of each gun map to one skin: for example,
		/// MetalStormGunTriduum gives MetalStormGun. The month-card barbette maps to MonthCardGun,
		/// and any other type leaves None.
		/// </summary>
		public SeatGunSkinType GetBarbetteGunID(PropsType type)
		{
			SeatGunSkinType gunId = SeatGunSkinType.None;
			switch (type)
			{
			case PropsType.FireWhirlsGunOneDay:
			case PropsType.FireWhirlsGunTriduum:
			case PropsType.FireWhirlsGun7Day:
				gunId = SeatGunSkinType.FireWhirlsGun;
				break;
			case PropsType.MetalStormGunOneDay:
			case PropsType.MetalStormGunTriduum:
			case PropsType.MetalStormGun7Day:
				gunId = SeatGunSkinType.MetalStormGun;
				break;
			default:
				if (type == PropsType.TYPE_MONTH_CARD_BARBETTE_ID)
				{
					gunId = SeatGunSkinType.MonthCardGun;
				}
				break;
			}
			return gunId;
		}
		#endregion
		#region Property

		public List<uint> GunIdList
		{
			get
			{
				return _gunIdList;
			}
		}

		public List<uint> TorpedoIdList
		{
			get
			{
				return _torpedoIdList;
			}
		}

		public List<uint> GameTorpedoIdList
		{
			get
			{
				return _gameTorpedoIdList;
			}
		}

		/// <summary>
		/// This is the live list. PropsManager appends to it directly, and the derived lists below
		/// read from it.
		/// </summary>
		public List<PropsInfo> PropsInfoList
		{
			get
			{
				return _propsInfoList;
			}
		}

		public PropsInfo TorpedoChipsInfo
		{
			get
			{
				// A null result is not kept as found, so the lookup repeats on each read until the
				// chip entry exists.
				if (_torpedoChipsInfo == null)
				{
					_torpedoChipsInfo = GetPropsInfoByPropsType(PropsType.TYPE_TORPEDO_CHIP_ID);
				}
				return _torpedoChipsInfo;
			}
		}

		public List<PropsInfo> TorpedoList
		{
			get
			{
				// An empty list triggers the build. A read made before PropsInfoList or
				// TorpedoIdList is filled returns empty and retries next time. Once the list is
				// built, it is not refreshed until clear().
				if (_torpedoList.Count == 0)
				{
					foreach (PropsInfo current in _propsInfoList)
					{
						if (_torpedoIdList.Contains((uint)current.propsType))
						{
							_torpedoList.Add(current);
						}
					}
				}
				return _torpedoList;
			}
		}

		public List<PropsInfo> GameTorpedoList
		{
			get
			{
				if (_gameTorpedoList.Count == 0)
				{
					foreach (PropsInfo current in _propsInfoList)
					{
						if (_gameTorpedoIdList.Contains((uint)current.propsType))
						{
							_gameTorpedoList.Add(current);
						}
					}
				}
				return _gameTorpedoList;
			}
		}

		public List<PropsInfo> GunList
		{
			get
			{
				if (_gunList.Count == 0)
				{
					foreach (PropsInfo current in _propsInfoList)
					{
						if (_gunIdList.Contains((uint)current.propsType))
						{
							_gunList.Add(current);
						}
					}
				}
				return _gunList;
			}
		}

		public PropsInfo SkillLock
		{
			get
			{
				if (_skillLock == null)
				{
					_skillLock = GetPropsInfoByPropsType(PropsType.TYPE_LOCK_FISH_SKILL);
				}
				return _skillLock;
			}
		}

		public PropsInfo SkillFrozen
		{
			get
			{
				if (_skillFrozen == null)
				{
					_skillFrozen = GetPropsInfoByPropsType(PropsType.TYPE_FROZEN_FISH_SKILL);
				}
				return _skillFrozen;
			}
		}

		public List<ItemCompoundNeedInfo> ItemCompoundNeedInfoList
		{
			get
			{
				return _itemCompoundNeedInfoList;
			}
		}

		public String GiveTorpedoDetailContent
		{
			get;
			set;
		}

		public String ScoreDetailContent
		{
			get;
			set;
		}

		public PropsType EquipBarbetteType
		{
			get;
			set;
		}

		#endregion

	}
}
