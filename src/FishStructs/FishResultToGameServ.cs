/*
 * Message classes for treasure rewards, gift use, item use and torpedo items, each deriving from
 * MsgHead and copying its public fields to and from a ByteArray. packData writes the header, then
 * the fields in a fixed order, then the tail. getData reads the header and the same fields in the
 * same order, so the two must change together or every later field is misread. Lists go on the
 * wire as a uint count followed by the elements. Request constructors set protocol_id, and some
 * classes decode a byte[] as soon as they are built.
 */
using System.Collections.Generic;

namespace FishStructs
{
	public class protoTreasureRewardNotify : MsgHead
	{
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			// The count is written ahead of the elements so the reader knows how many uints
			// follow; three rewards produce the count 3 followed by three uint values.
			uint _rewardCount_ = (uint)vecReward.Count;
			ba.write(_rewardCount_);
			foreach (uint proto in vecReward)
			{
				ba.write(proto);
			}
			ba.write(key);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			// The count starts at zero and is filled from the stream; a count of zero skips the
			// loop and leaves vecReward as it was.
			uint _rewardCount_ = 0u;
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref _rewardCount_);
			for (uint i = 0u; i < _rewardCount_; i++)
			{
				uint value = 0u;
				ba.read(ref value);
				// Entries are appended, so values already in vecReward stay in front of the
				// decoded ones.
				vecReward.Add(value);
			}
			ba.read(ref key);
		}

		public uint uin;

		public List<uint> vecReward = new List<uint>();

		public string key;
	}
	public class protoTreasureRewardRequest : MsgHead
	{
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(rewardId);
			ba.write(key);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref rewardId);
			ba.read(ref key);
		}

		public uint uin;

		public uint rewardId;

		public string key;
	}
	public class protoTreasureRewardResponse : MsgHead
	{
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(rewardCoin);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref rewardCoin);
		}

		public uint result;

		public uint rewardCoin;
	}
	public class protoUseGiftRequest : MsgHead
	{
		/// <summary>
		/// Setting protocol_id here means the header written by packHeader carries this message's
		/// type without the caller supplying it.
		/// </summary>
		public protoUseGiftRequest() { protocol_id = (uint)MsgType.USE_GIFT_REQUEST; }
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(key);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref key);
		}

		public uint uin;

		public string key;
	}
	public class protoUseGiftRespone : MsgHead
	{
		public protoUseGiftRespone() { }
		/// <summary>
		/// The fields are filled from data before the constructor returns, so the object can be
		/// read straight away.
		/// </summary>
		public protoUseGiftRespone(byte[] data) { getData(new ByteArray(data)); }

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			uint _count_ = (uint)rewardList.Count;
			ba.write(_count_);
			// Each RewardInfo is written as four values in the order itemType, itemId, quantity,
			// extra, which is the order getData reads them back.
			foreach (RewardInfo item in rewardList)
			{
				ba.write(item.itemType);
				ba.write(item.itemId);
				ba.write(item.quantity);
				ba.write(item.extra);
			}
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			uint _count_ = 0u;
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref _count_);
			for (uint i = 0u; i < _count_; i++)
			{
				// A new RewardInfo is created for each entry so the list items do not share one
				// instance.
				RewardInfo item = new RewardInfo();
				ba.read(ref item.itemType);
				ba.read(ref item.itemId);
				ba.read(ref item.quantity);
				ba.read(ref item.extra);
				rewardList.Add(item);
			}
		}

		public uint result;

		public List<RewardInfo> rewardList = new List<RewardInfo>();
	}
	public class protoUseItemRequest : MsgHead
	{
		public protoUseItemRequest() { protocol_id = (uint)MsgType.USE_ITEM_REQUEST; }
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(itemTypeId);
			ba.write(num);
			ba.write(itemId);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref itemTypeId);
			ba.read(ref num);
			ba.read(ref itemId);
		}

		public uint uin;

		public uint itemTypeId;

		public uint num;

		public uint itemId;
	}
	public class protoUseItemResponse : MsgHead
	{
		public protoUseItemResponse() { }
		public protoUseItemResponse(byte[] data) { getData(new ByteArray(data)); }

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(itemTypeId);
			ba.write(num);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref itemTypeId);
			ba.read(ref num);
		}

		/// <summary>
		/// result is an int here, not a uint as in the treasure and gift responses, so the int
		/// overloads of write and read are the ones chosen.
		/// </summary>
		public int result;

		public uint itemTypeId;

		public uint num;
	}
	public class protoUseTorpedoItemRequest : MsgHead
	{
		public protoUseTorpedoItemRequest() { protocol_id = (uint)MsgType.USE_TORPEDO_ITEM_REQUEST; }
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(itemTypeId);
			ba.write(num);
			// The number of fish instance ids goes on the wire before the ids themselves, after
			// uin, itemTypeId and num.
			uint _itemCount_ = (uint)vecFishInsId.Count;
			ba.write(_itemCount_);
			foreach (uint proto in vecFishInsId)
			{
				ba.write(proto);
			}
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			uint _itemCount_ = 0u;
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref itemTypeId);
			ba.read(ref num);
			ba.read(ref _itemCount_);
			for (uint i = 0u; i < _itemCount_; i++)
			{
				uint value = 0u;
				ba.read(ref value);
				vecFishInsId.Add(value);
			}
		}

		public uint uin;

		public uint itemTypeId;

		public uint num;

		public List<uint> vecFishInsId = new List<uint>();
	}
	public class protoUseTorpedoItemResponse : MsgHead
	{
		public protoUseTorpedoItemResponse() { }
		public protoUseTorpedoItemResponse(byte[] data) { getData(new ByteArray(data)); }

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(itemTypeId);
			ba.write(num);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref itemTypeId);
			ba.read(ref num);
		}

		/// <summary>
		/// As in protoUseItemResponse, result is an int, so the int overloads of write and read are
		/// used.
		/// </summary>
		public int result;

		public uint itemTypeId;

		public uint num;
	}
	public class protoUseTorpedoItemSync : MsgHead
	{
		public protoUseTorpedoItemSync() { }
		public protoUseTorpedoItemSync(byte[] data) { getData(new ByteArray(data)); }

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(itemTypeId);
			ba.write(gunId);
			uint _deathCount_ = (uint)vecDeathFish.Count;
			ba.write(_deathCount_);
			// Only fishid and score are written for each fish, and getData fills only those two
			// fields on each new FishHitData.
			foreach (FishHitData item in vecDeathFish)
			{
				ba.write(item.fishid);
				ba.write(item.score);
			}
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			uint _deathCount_ = 0u;
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref itemTypeId);
			ba.read(ref gunId);
			ba.read(ref _deathCount_);
			for (uint i = 0u; i < _deathCount_; i++)
			{
				// A fresh FishHitData for each entry keeps the decoded fish independent of one
				// another.
				FishHitData item = new FishHitData();
				ba.read(ref item.fishid);
				ba.read(ref item.score);
				vecDeathFish.Add(item);
			}
		}

		public uint uin;

		public uint itemTypeId;

		public uint gunId;

		public List<FishHitData> vecDeathFish = new List<FishHitData>();
	}
}
