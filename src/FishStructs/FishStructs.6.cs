/*
 * Defines message classes that turn their public fields into a ByteArray and read them back. Each
 * packData calls packHeader, writes fields in a fixed order, then calls packTail. Each getData
 * calls getHeader and reads the same fields in the same order, so both methods must change
 * together. Lists go on the wire as a uint count followed by each element's fields. Request
 * classes set protocol_id in their default constructor, while several notify and response classes
 * offer a byte[] constructor that parses at once.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class protoUserClanInfoNotify : MsgHead
	{
		public uint clanId;

		public string content;

		public uint msgType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// The wire order is clanId, msgType, content, which differs from the field declaration
			// order. getData reads in this same order, so reordering either method alone would put
			// string bytes into msgType.
			ba.write(clanId);
			ba.write(msgType);
			ba.write(content);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref clanId);
			ba.read(ref msgType);
			ba.read(ref content);
		}
	}
	public class protoUserClanRoleRequest : MsgHead
	{
		public uint uin;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	}
	public class protoUserClanRoleResponse : MsgHead
	{
		public uint clanId;

		public uint elderId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(clanId);
			ba.write(elderId);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref clanId);
			ba.read(ref elderId);
		}
	}
	public class protoUserGainMoneyNotify : MsgHead
	{
		public protoUserGainMoneyNotify() { }
		/// <summary>
		/// Builds a ByteArray over the given bytes and fills the fields in one step, so the object
		/// is ready to use once the constructor returns.
		/// </summary>
		public protoUserGainMoneyNotify(byte[] data) { getData(new ByteArray(data)); }

		public uint uin;

		public uint money;

		public uint fishInsId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(money);
			ba.write(fishInsId);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref money);
			ba.read(ref fishInsId);
		}
	}
	public class protoUserGroupRequest : MsgHead
	{
		/// <summary>
		/// Tags the request with its message type at construction, so a caller only fills the
		/// payload fields before packing.
		/// </summary>
		public protoUserGroupRequest() { protocol_id = (uint)MsgType.USER_GROUP_REQUEST; }
		public uint uin;

		public uint version;

		public uint source;

		public string channel;

		public string deviceId;

		/// <summary>
		/// Declared as int, so the signed-int overloads of write and read are chosen. The two sides
		/// only stay in step while both use that width.
		/// </summary>
		public int isSimulator;

		public uint reverse1;

		public string reverse2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(version);
			ba.write(source);
			ba.write(channel);
			ba.write(deviceId);
			// The order here, from isSimulator through reverse2, must match getData exactly,
			// because nothing on the wire marks where one field ends and the next begins.
			ba.write(isSimulator);
			ba.write(reverse1);
			ba.write(reverse2);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref version);
			ba.read(ref source);
			ba.read(ref channel);
			ba.read(ref deviceId);
			ba.read(ref isSimulator);
			ba.read(ref reverse1);
			ba.read(ref reverse2);
		}
	}
	public class protoUserGroupResponse : MsgHead
	{
		public protoUserGroupResponse() { }
		/// <summary>
		/// Field initializers run before the constructor body, so userGroupList already exists when
		/// getData starts adding to it.
		/// </summary>
		public protoUserGroupResponse(byte[] data) { getData(new ByteArray(data)); }

		public List<UserGroupInfo> userGroupList = new List<UserGroupInfo>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// The element count goes first so the reader knows how many records follow. For
			// example, two groups give a count of 2, then five values for each group in turn.
			ba.write((uint)userGroupList.Count);
			foreach (UserGroupInfo userGroup in userGroupList)
			{
				ba.write(userGroup.level);
				ba.write(userGroup.group);
				ba.write(userGroup.key);
				ba.write(userGroup.reverse1);
				ba.write(userGroup.reverse2);
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			uint count = 0u;
			ba.read(ref count);
			// Reads exactly count records, each in the same five-field order that packData writes.
			// Items are appended to the existing list, so calling getData twice on one instance
			// leaves both sets of entries in it.
			for (uint i = 0u; i < count; i++)
			{
				UserGroupInfo item = new UserGroupInfo();
				ba.read(ref item.level);
				ba.read(ref item.group);
				ba.read(ref item.key);
				ba.read(ref item.reverse1);
				ba.read(ref item.reverse2);
				userGroupList.Add(item);
			}
		}
	}
	public class protoUserLevelRequest : MsgHead
	{
		public protoUserLevelRequest() { protocol_id = (uint)MsgType.USER_LEVEL_REQUEST; }
		public uint uin;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
		}
	}
	public class protoUserLevelResponse : MsgHead
	{
		public protoUserLevelResponse() { }
		public protoUserLevelResponse(byte[] data) { getData(new ByteArray(data)); }

		public uint level;

		/// <summary>
		/// exp and needExp are ulong, so these use the 64-bit overloads. Changing either type would
		/// shift every field after it on both sides.
		/// </summary>
		public ulong exp;

		public ulong needExp;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(level);
			ba.write(exp);
			ba.write(needExp);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref level);
			ba.read(ref exp);
			ba.read(ref needExp);
		}
	}
	public class protoUserLevelSync : MsgHead
	{
		public protoUserLevelSync() { }
		public protoUserLevelSync(byte[] data) { getData(new ByteArray(data)); }

		public List<LevelInfo> vecUserLevel = new List<LevelInfo>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			// Same count-then-records layout as the group list, with two values (uin and level)
			// per entry.
			ba.write((uint)vecUserLevel.Count);
			foreach (LevelInfo item in vecUserLevel)
			{
				ba.write(item.uin);
				ba.write(item.level);
			}
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			uint count = 0u;
			ba.read(ref count);
			// With a count of 0 the loop body never runs and vecUserLevel keeps whatever it
			// already held.
			for (uint i = 0u; i < count; i++)
			{
				LevelInfo item = new LevelInfo();
				ba.read(ref item.uin);
				ba.read(ref item.level);
				vecUserLevel.Add(item);
			}
		}
	}
	public class protoUserLevelUpNotify : MsgHead
	{
		public protoUserLevelUpNotify() { }
		public protoUserLevelUpNotify(byte[] data) { getData(new ByteArray(data)); }

		public uint uin;

		public uint level;

		public ulong exp;

		public uint rewardId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(level);
			// exp is a ulong placed between two uints, so it sits at the 64-bit position that
			// getData expects between level and rewardId.
			ba.write(exp);
			ba.write(rewardId);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref level);
			ba.read(ref exp);
			ba.read(ref rewardId);
		}
	}
	public class protoUserLimitRequest : MsgHead
	{
		/// <summary>
		/// The message type is set when the object is built, so packing a freshly constructed
		/// request needs only uin, limitId and version.
		/// </summary>
		public protoUserLimitRequest() { protocol_id = (uint)MsgType.USER_FUNCTION_LIMIT_REQUEST; }
		public uint uin;

		public uint limitId;

		public uint version;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(limitId);
			ba.write(version);
			packTail(ba);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uin);
			ba.read(ref limitId);
			ba.read(ref version);
		}
	}
}
