/*
 * Each class sends one kind of request to the game server. Its Request method builds a fresh
 * protocol message, puts in the current user's uin from DataModule<DataUser>.instance, copies the
 * arguments into fields (casting enums to uint), and passes the message to the inherited send with
 * SEVER_TYPE.GAME_SERVER. No class keeps state between calls, so instances can be reused. The uin
 * is read when Request runs, so the user data must already hold the right uin before any request
 * is made.
 */
using System;
using System.Collections.Generic;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
	/// <summary>
	/// 拉取背包物品
	/// </summary>
	public class ReqBackpackList:ReqmsgBase
	{
		public ReqBackpackList()
		{
		}
		/// <summary>
		/// 拉取背包物品
		/// </summary>
		public void Request()
		{
			protoPackageInfoRequest reqmsg = new protoPackageInfoRequest ();
			// The uin is read on every call rather than stored in the constructor, so a change of
			// user between calls is picked up.
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 拉取兑点卡排队信息
	/// </summary>
	public class ReqDictQuotaInfo:ReqmsgBase
	{
		public ReqDictQuotaInfo()
		{
		}
		/// <summary>
		/// 拉取兑点卡排队信息
		/// </summary>
		public void Request(DictQuotaInfoType type)
		{
			protoDictQuotaInfoRequest reqmsg = new protoDictQuotaInfoRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			// The enum's numeric value is what goes on the wire, so renumbering DictQuotaInfoType
			// members changes what the server receives.
			reqmsg.type = (uint)type;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 请求物品兑换(废弃接口，请用requestv1)
	/// </summary>
	public class ReqItemCompound:ReqmsgBase
	{
		public ReqItemCompound()
		{
		}
		/// <summary>
		/// 请求物品兑换(废弃接口，请用requestv1)
		/// </summary>
		public void Request(PropsType propsType, PropsType targetPropsType)
		{
			protoItemCompoundRequest reqmsg = new protoItemCompoundRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			// Both item types are sent as raw enum values; this message carries no count field,
			// unlike the V1 message below.
			reqmsg.itemTypeId = (uint)propsType;
			reqmsg.targetItemTypeId = (uint)targetPropsType;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 请求物品兑换界面信息
	/// </summary>
	public class ReqItemCompoundInfo:ReqmsgBase
	{
		public ReqItemCompoundInfo()
		{
		}
		/// <summary>
		/// 请求物品兑换界面信息
		/// </summary>
		public void Request(List<UInt32> itemList)
		{
			protoItemCompoundInfoRequest reqmsg = new protoItemCompoundInfoRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			// The caller's list is handed to the message as given, with no check for null or empty
			// here.
			reqmsg.itemList = itemList;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 请求物品兑换(1.0.24新增兑换数量)
	/// </summary>
	public class ReqItemCompoundV1:ReqmsgBase
	{
		public ReqItemCompoundV1()
		{
		}
		/// <summary>
		/// 请求物品兑换(1.0.24新增兑换数量)
		/// </summary>
		public void Request(PropsType propsType, PropsType targetPropsType, UInt32 count)
		{
			protoItemCompoundRequestV1 reqmsg = new protoItemCompoundRequestV1 ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.itemTypeId = (uint)propsType;
			reqmsg.targetItemTypeId = (uint)targetPropsType;
			// The count is passed through unchecked, so zero or very large values reach the server
			// as they are.
			reqmsg.num = count;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 请求道具穿戴
	/// </summary>
	public class ReqItemWear:ReqmsgBase
	{
		public ReqItemWear()
		{
		}
		/// <summary>
		/// 请求道具穿戴
		/// </summary>
		public void Request(PropsType propsType, EquipOperateType operateType)
		{
			protoItemWearRequest reqmsg = new protoItemWearRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.itemTypeId = (uint)propsType;
			// The operation type goes out as its enum value in the type field, alongside the item
			// type id.
			reqmsg.type = (uint)operateType;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 银行钱包修改密码
	/// </summary>
	public class ReqModifyBankPwd:ReqmsgBase
	{
		public ReqModifyBankPwd()
		{
		}
		/// <summary>
		/// 银行钱包修改密码
		/// </summary>
		public void Request(string oldPwd, string newPwd)
		{
			ModifyBankPassWdRequest reqmsg = new ModifyBankPassWdRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			// Both password strings are sent unchanged; nothing here checks for null, empty, or
			// equal old and new values.
			reqmsg.old_passwd = oldPwd;
			reqmsg.new_passwd = newPwd;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 购买道具
	/// </summary>
	public class ReqNewBuyItem:ReqmsgBase
	{
		public ReqNewBuyItem()
		{
		}
		/// <summary>
		/// 购买道具
		/// </summary>
		public void Request(UInt32 itemTypeId, UInt32 count)
		{
			protoBuyItemRequest reqmsg = new protoBuyItemRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.item_typeid = itemTypeId;
			// The item type id is sent as a plain uint rather than a PropsType, so any id the
			// caller supplies goes through.
			reqmsg.num = count;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 随机赠送
	/// </summary>
	public class ReqPresentBarbette:ReqmsgBase
	{
		public ReqPresentBarbette()
		{
		}
		/// <summary>
		/// 随机赠送
		/// </summary>
		public void Request(UInt32 targetUin, UInt32 numGold, UInt32 numSliver, string pwd)
		{
			// Only nonzero amounts become entries. For example, numGold=5 and numSliver=0 gives
			// one entry with id 4000003 and num 5. If both are zero, an empty list is still sent.
			List<PresentInfo> infoList = new List<PresentInfo> ();
			if (numGold > 0) 
			{
				PresentInfo presentInfo = new PresentInfo ();
				presentInfo.id = 4000003;
				presentInfo.num = numGold;
				infoList.Add (presentInfo);
			}
			if (numSliver > 0) 
			{
				PresentInfo presentInfo = new PresentInfo ();
				presentInfo.id = 4000002;
				presentInfo.num = numSliver;
				infoList.Add (presentInfo);
			}
			protoPresentRequest reqmsg = new protoPresentRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.targetUin = targetUin;
			// This overload always sends type 3, while the overload below takes the type from a
			// PresentType.
			reqmsg.type = 3;
			reqmsg.vecPresent = infoList;
			reqmsg.passwd = pwd;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
		/// <summary>
		/// 随机赠送(预留接口，传类型)
		/// </summary>
		public void Request(UInt32 targetUin, List<PresentInfo> infoList, PresentType presentType, string pwd)
		{
			// The caller builds the list and chooses the type, so no zero-amount filtering happens
			// in this path.
			protoPresentRequest reqmsg = new protoPresentRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.targetUin = targetUin;
			reqmsg.type = (UInt32)presentType;
			reqmsg.vecPresent = infoList;
			reqmsg.passwd = pwd;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 酬宾岛相关时间限制
	/// </summary>
	public class ReqPresentBarbetteCheck:ReqmsgBase
	{
		public ReqPresentBarbetteCheck()
		{
		}
		/// <summary>
		/// 酬宾岛相关时间限制
		/// </summary>
		public void Request(UInt32 numGold, UInt32 numSliver)
		{
			// The list is built the same way as in ReqPresentBarbette.Request. The check message
			// has no target uin or password.
			List<PresentInfo> infoList = new List<PresentInfo> ();
			if (numGold > 0) 
			{
				PresentInfo presentInfo = new PresentInfo ();
				presentInfo.id = 4000003;
				presentInfo.num = numGold;
				infoList.Add (presentInfo);
			}
			if (numSliver > 0) 
			{
				PresentInfo presentInfo = new PresentInfo ();
				presentInfo.id = 4000002;
				presentInfo.num = numSliver;
				infoList.Add (presentInfo);
			}
			protoPresentCheckRequest reqmsg = new protoPresentCheckRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.type = 3;
			reqmsg.vecPresent = infoList;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
		/// <summary>
		/// 酬宾岛相关时间限制
		/// </summary>
		public void Request(List<PresentInfo> infoList, PresentType presentType)
		{
			// In this generic check overload, the type comes from the caller's PresentType instead
			// of the fixed 3.
			protoPresentCheckRequest reqmsg = new protoPresentCheckRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.type = (UInt32)presentType;
			reqmsg.vecPresent = infoList;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// Sends a present-condition request that carries only the uin and a fixed type.
	/// </summary>
	public class ReqPresentCond:ReqmsgBase
	{
		public ReqPresentCond()
		{
		}
		public void Request()
		{
			protoPresentCondRequest reqmsg = new protoPresentCondRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			// The type is always 2, and no argument can change it.
			reqmsg.type = 2;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 请求兑奖记录(1.0.24新增查询范围：自己名下)
	/// </summary>
	public class ReqPresentRecord:ReqmsgBase
	{
		public ReqPresentRecord()
		{
		}
		/// <summary>
		/// 请求兑奖记录(1.0.24新增查询范围：自己名下)
		/// </summary>
		public void Request(PresentRecodeType type)
		{
			// The V1 message type is used, and the record type goes in as its enum value.
			protoPresentRecordRequestV1 reqmsg = new protoPresentRecordRequestV1 ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.type = (uint)type;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// 使用鱼雷
	/// </summary>
	public class ReqSendTorpedo:ReqmsgBase
	{
		public ReqSendTorpedo()
		{
		}
		/// <summary>
		/// 使用鱼雷
		/// </summary>
		public void Request(UInt32 itemTypeId, List<UInt32> fishList)
		{
			protoUseTorpedoItemRequest reqmsg = new protoUseTorpedoItemRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.itemTypeId = itemTypeId;
			// num is always 1 however many fish are in fishList; the list is put in vecFishInsId.
			reqmsg.num = 1;
			reqmsg.vecFishInsId = fishList;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// Sends a use request for an item along with delivery details: address, consignee and phone
	/// number.
	/// </summary>
	public class ReqUseObjectItemRequest:ReqmsgBase
	{
		public ReqUseObjectItemRequest()
		{
		}
		/// <summary>
		/// All five values are copied straight into the message; nothing here checks for empty or
		/// null strings.
		/// </summary>
		public void Request(UInt32 itemId, UInt32 itemTypeId, string address, string consignee, string phoneNum)
		{
			UseObjectItemRequest reqmsg = new UseObjectItemRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.item_id = itemId;
			reqmsg.item_typeid = itemTypeId;
			reqmsg.address = address;
			reqmsg.consignee = consignee;
			reqmsg.phone = phoneNum;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

	/// <summary>
	/// Sends a request to use a quantity of items of one type.
	/// </summary>
	public class ReqUseProps:ReqmsgBase
	{
		public ReqUseProps()
		{
		}
		/// <summary>
		/// The count is passed unchanged, including zero, and the item type is a plain uint rather
		/// than a PropsType.
		/// </summary>
		public void Request(UInt32 itemTypeId, UInt32 count)
		{
			protoUseItemRequest reqmsg = new protoUseItemRequest ();
			reqmsg.uin = DataModule<DataUser>.instance.uin;
			reqmsg.itemTypeId = itemTypeId;
			reqmsg.num = count;
			send (reqmsg, SEVER_TYPE.GAME_SERVER);
		}
	}

}
