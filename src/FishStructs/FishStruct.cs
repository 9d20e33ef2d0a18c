/*
 * Defines network messages for new-user gifts, newbee login info, PVP rooms and events, and reward
 * tasks and rankings, each deriving from MsgHead. Every packData writes the header, then its own
 * fields in a fixed order, then the tail. The matching getData reads the header and the same
 * fields in that same order, so the two sequences must change together or later fields are
 * misread. Lists are encoded as a uint count followed by each entry's fields inline. Some request
 * constructors set protocol_id, and several responses offer a byte-array constructor that decodes
 * at once.
 */
using System.Collections.Generic;

namespace FishStructs
{
	public class protoNewUserGiftStatusRequest : MsgHead
	{
		/// <summary>
		/// Setting protocol_id here means a freshly constructed request already carries its message
		/// type before packHeader writes the header.
		/// </summary>
		public protoNewUserGiftStatusRequest() { protocol_id = (uint)MsgType.NEWUSER_GIFT_STATUS_REQUEST; }
		public uint uin;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		/// <summary>
		/// Unlike packData, getData makes no matching tail call, so reading ends after the last
		/// field.
		/// </summary>
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	};

	public class protoNewUserGiftStatusResponse : MsgHead
	{
		public protoNewUserGiftStatusResponse() { }
		/// <summary>
		/// Wraps the received bytes in a ByteArray and runs getData, so the object is fully
		/// populated as soon as it is constructed.
		/// </summary>
		public protoNewUserGiftStatusResponse(byte[] data) { getData(new ByteArray(data)); }

		public int newuser;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(newuser);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref newuser);
		}
	};

	public class protoNewbeeLoginInfoRequest : MsgHead
	{
		public protoNewbeeLoginInfoRequest() { protocol_id = (uint)MsgType.NEWBEE_LOGIN_INFO_REQUEST; }
		public uint uin;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	};

	public class protoNewbeeLoginInfoResponse : MsgHead
	{
		public protoNewbeeLoginInfoResponse() { }
		public protoNewbeeLoginInfoResponse(byte[] data) { getData(new ByteArray(data)); }

		public string url;
		public uint leftTime;
		public uint currentDay;
		public uint currentDayRecharge;
		/// <summary>
		/// Starts as an empty list, so packData writes a count of zero when nothing was added, and
		/// getData can append without a null check.
		/// </summary>
		public List<NewbeeLoginInfo> vecDailyInfo = new List<NewbeeLoginInfo>();
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(url);
			ba.write(leftTime);
			ba.write(currentDay);
			ba.write(currentDayRecharge);
			// The count is written before the entries so the reader knows how many six-field
			// records follow. With two entries, 2 is written, then day through rechargeNum for the
			// first entry, then the same six fields for the second.
			uint size = (uint)vecDailyInfo.Count;
			ba.write(size);
			foreach (NewbeeLoginInfo t in vecDailyInfo)
			{
				ba.write(t.day);
				ba.write(t.rewardId1);
				ba.write(t.status1);
				ba.write(t.rewardId2);
				ba.write(t.status2);
				ba.write(t.rechargeNum);
			}
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref url);
			ba.read(ref leftTime);
			ba.read(ref currentDay);
			ba.read(ref currentDayRecharge);
			uint size = 0;
			ba.read(ref size);
			// Entries are appended to the existing list, so decoding into an object that already
			// holds entries keeps the old ones in front of the new.
			for (uint i = 0; i < size; ++i)
			{
				NewbeeLoginInfo _unit = new NewbeeLoginInfo();
				ba.read(ref _unit.day);
				ba.read(ref _unit.rewardId1);
				ba.read(ref _unit.status1);
				ba.read(ref _unit.rewardId2);
				ba.read(ref _unit.status2);
				ba.read(ref _unit.rechargeNum);
				vecDailyInfo.Add(_unit);
			}
		}
	};

	public class protoPVPcreateRoomRequest : MsgHead
	{
		public uint uin;
		public uint isVisible;
		public uint betting;
		public uint bettingMode;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(isVisible);
			ba.write(betting);
			ba.write(bettingMode);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref isVisible);
			ba.read(ref betting);
			ba.read(ref bettingMode);
		}
	};

	public class protoPVPeventNotify : MsgHead
	{
		public uint uin;
		public uint roomId;
		public uint eventType;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(roomId);
			ba.write(eventType);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref roomId);
			ba.read(ref eventType);
		}
	};

	/// <summary>
	/// Has the same three-field layout as protoPVPeventNotify, so only the class and its
	/// protocol_id tell the two apart.
	/// </summary>
	public class protoPVPeventRequest : MsgHead
	{
		public uint uin;
		public uint roomId;
		public uint eventType;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(roomId);
			ba.write(eventType);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref roomId);
			ba.read(ref eventType);
		}
	};

	public class protoOARTaskRequest : MsgHead
	{
		public uint uin;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	};

	public class protoOARTaskRespone : MsgHead
	{
		public uint finishTimes;
		public uint totalTimes;
		public uint totalScore;
		/// <summary>
		/// status and currentScore are signed while the counters before them are unsigned, and
		/// getData must use the same field types because each read overload is chosen by the type
		/// of its ref argument.
		/// </summary>
		public int status;
		public int currentScore;
		public List<TaskInfo> curTask = new List<TaskInfo>();
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(finishTimes);
			ba.write(totalTimes);
			ba.write(totalScore);
			ba.write(status);
			ba.write(currentScore);
			uint size = (uint)curTask.Count;
			ba.write(size);
			// Each TaskInfo is written as task_id, status, complete_value and remaining_time, the
			// same order getData reads them back.
			foreach (TaskInfo t in curTask)
			{
				ba.write(t.task_id);
				ba.write(t.status);
				ba.write(t.complete_value);
				ba.write(t.remaining_time);
			}
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref finishTimes);
			ba.read(ref totalTimes);
			ba.read(ref totalScore);
			ba.read(ref status);
			ba.read(ref currentScore);
			uint size = 0;
			ba.read(ref size);
			for (uint i = 0; i < size; ++i)
			{
				TaskInfo _unit = new TaskInfo();
				ba.read(ref _unit.task_id);
				ba.read(ref _unit.status);
				ba.read(ref _unit.complete_value);
				ba.read(ref _unit.remaining_time);
				curTask.Add(_unit);
			}
		}
	};

	public class protoOARRankRequest : MsgHead
	{
		public protoOARRankRequest() { protocol_id = (uint)MsgType.OFFERAREWARD_RANK_REQUEST; }
		public uint uin;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	};

	public class protoOARRankRespone : MsgHead
	{
		public protoOARRankRespone() { }
		public protoOARRankRespone(byte[] data) { getData(new ByteArray(data)); }

		public List<RankInfo> rank_list = new List<RankInfo>();
		public uint rank;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			uint size = (uint)rank_list.Count;
			ba.write(size);
			// The count and entries come first and the player's own rank is written after the
			// list, so a reader must consume every entry before it reaches rank.
			foreach (RankInfo t in rank_list)
			{
				ba.write(t.uin);
				ba.write(t.rank);
				ba.write(t.nick);
				ba.write(t.score);
				ba.write(t.begin_time);
			}
			ba.write(rank);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			uint size = 0;
			ba.read(ref size);
			for (uint i = 0; i < size; ++i)
			{
				RankInfo _unit = new RankInfo();
				ba.read(ref _unit.uin);
				ba.read(ref _unit.rank);
				ba.read(ref _unit.nick);
				ba.read(ref _unit.score);
				ba.read(ref _unit.begin_time);
				rank_list.Add(_unit);
			}
			// rank is read only after the loop has consumed exactly size entries, which matches
			// the write order in packData.
			ba.read(ref rank);
		}
	};
}
