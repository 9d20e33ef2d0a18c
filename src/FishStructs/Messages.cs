/*
 * Defines message types that convert their public fields to and from a ByteArray. Each class
 * overrides packData and getData. packData writes the MsgHead header with packHeader, then the
 * fields in a fixed order, then calls packTail. getData reads the header with getHeader, then the
 * same fields in the same order, and reads no tail. That shared order is the wire layout, so a
 * field added to one method must go at the same position in the other. Types with a byte[]
 * constructor decode themselves when constructed; the others are filled by calling getData on a
 * ByteArray.
 */
using UnityEngine; //使用log打印（可选）ClassName.cs
using System.Collections.Generic;
using System; // Enum
using System.Runtime.InteropServices; // Marshal
using System.Runtime.CompilerServices;

namespace FishStructs
{
		/// <summary>
		/// Carries a variable-length list: a uint count followed by type, value and point for each
		/// DictQuotaInfo entry.
		/// </summary>
		public class protoDictQuotaInfoResponse : MsgHead{
			public protoDictQuotaInfoResponse() { }
			/// <summary>
			/// Decoding begins with getHeader, so data must hold a whole packed message, header
			/// included, not just the list.
			/// </summary>
			public protoDictQuotaInfoResponse(byte[] data) { getData(new ByteArray(data)); }

			public List<DictQuotaInfo> infoList = new List<DictQuotaInfo>();
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				// The cast selects the uint overload of write, matching the uint that getData
				// reads; an empty list writes only a zero count.
				ba.write((uint)infoList.Count);
				foreach(DictQuotaInfo tmp in infoList){
					ba.write(tmp.type);
					ba.write(tmp.value);
					ba.write(tmp.point);
				}
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				uint tmp1 = 0;
				ba.read(ref tmp1);
				// A count of 0 skips the loop and leaves infoList unchanged.
				for(uint i = 0; i < tmp1; i++)
				{
					DictQuotaInfo tmp = new DictQuotaInfo();
					ba.read(ref tmp.type);
					ba.read(ref tmp.value);
					ba.read(ref tmp.point);
					// Entries are appended to whatever infoList already holds, so calling getData
					// twice on one instance leaves both lists' entries in it.
					infoList.Add(tmp);
				}
			}
		}

		/// <summary>
		/// The password travels as a string between the fixed-size ids, written and read with
		/// ByteArray's string overloads.
		/// </summary>
		public class protoDisbandClanRequest : MsgHead{
			public uint uin;
			public uint clanId;
			public string passwd;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(uin);
				ba.write(clanId);
				ba.write(passwd);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref uin);
				ba.read(ref clanId);
				ba.read(ref passwd);
			}
		}

		/// <summary>
		/// The only payload after the header is the single int result.
		/// </summary>
		public class protoDisbandClanResponse : MsgHead{
			public int result;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(result);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref result);
			}
		}

		public class protoDoubleRewardNotice : MsgHead{
			public protoDoubleRewardNotice() { }
			public protoDoubleRewardNotice(byte[] data) { getData(new ByteArray(data)); }

			/// <summary>
			/// seatId is a short, so the short overloads of write and read are chosen; changing its
			/// type would change the layout that timeLeft follows.
			/// </summary>
			public short seatId;
			public int timeLeft;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(seatId);
				ba.write(timeLeft);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref seatId);
				ba.read(ref timeLeft);
			}
		}

		public class protoDoubleRewardReady : MsgHead{
			public protoDoubleRewardReady() { }
			public protoDoubleRewardReady(byte[] data) { getData(new ByteArray(data)); }

			/// <summary>
			/// fishInsId is read right after seatId, so both ends must agree that seatId is a
			/// short.
			/// </summary>
			public short seatId;
			public uint fishInsId;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(seatId);
				ba.write(fishInsId);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref seatId);
				ba.read(ref fishInsId);
			}
		}

		/// <summary>
		/// All four amounts are long, while uin is a uint; the declared type of each field picks
		/// the write and read overloads.
		/// </summary>
		public class protoDrawWealthRequest : MsgHead{
			public uint uin;
			public long coin;
			public long ticket;
			public long fishCoin;
			public long fishTicket;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(uin);
				ba.write(coin);
				ba.write(ticket);
				ba.write(fishCoin);
				ba.write(fishTicket);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref uin);
				ba.read(ref coin);
				ba.read(ref ticket);
				ba.read(ref fishCoin);
				ba.read(ref fishTicket);
			}
		}

		public class protoDrawWealthRespone : MsgHead{
			public uint uin;
			public long coin;
			public long ticket;
			public long leftCoin;
			public long leftTicket;
			public int result;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(uin);
				ba.write(coin);
				ba.write(ticket);
				ba.write(leftCoin);
				ba.write(leftTicket);
				// result comes last, after the four balances, so a reader has to consume uin and
				// all four long fields before it reaches result.
				ba.write(result);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref uin);
				ba.read(ref coin);
				ba.read(ref ticket);
				ba.read(ref leftCoin);
				ba.read(ref leftTicket);
				ba.read(ref result);
			}
		}

		/// <summary>
		/// The two strings sit between numeric fields, so the encoded string lengths, set by
		/// ByteArray, decide where source, new_user and version begin.
		/// </summary>
		public class protoEnterGameReq : MsgHead{
			public uint gameId;
			public uint uin;
			public string szDevice;
			public uint source;
			public string szChannel;
			public int new_user;
			public uint version;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(gameId);
				ba.write(uin);
				ba.write(szDevice);
				ba.write(source);
				ba.write(szChannel);
				// new_user is an int, unlike the uint fields around it, so it uses the int
				// overload.
				ba.write(new_user);
				ba.write(version);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref gameId);
				ba.read(ref uin);
				ba.read(ref szDevice);
				ba.read(ref source);
				ba.read(ref szChannel);
				ba.read(ref new_user);
				ba.read(ref version);
			}
		}

		/// <summary>
		/// Every payload field is a uint, written in the order uin, clanId, fishCoin, fishPrice.
		/// </summary>
		public class protoExchangeFishCoinRequest : MsgHead{
			public uint uin;
			public uint clanId;
			public uint fishCoin;
			public uint fishPrice;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(uin);
				ba.write(clanId);
				ba.write(fishCoin);
				ba.write(fishPrice);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref uin);
				ba.read(ref clanId);
				ba.read(ref fishCoin);
				ba.read(ref fishPrice);
			}
		}

		/// <summary>
		/// result is an int that is read first, followed by four uint fields.
		/// </summary>
		public class protoExchangeFishCoinResponse : MsgHead{
			public int result;
			public uint leftFishCoin;
			public uint fundPool;
			public uint fishPrice;
			public uint activity;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(result);
				ba.write(leftFishCoin);
				ba.write(fundPool);
				ba.write(fishPrice);
				ba.write(activity);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				ba.read(ref result);
				ba.read(ref leftFishCoin);
				ba.read(ref fundPool);
				ba.read(ref fishPrice);
				ba.read(ref activity);
			}
		}

		public class protoExchangeRechargeNotify : MsgHead{
			public protoExchangeRechargeNotify() { }
			/// <summary>
			/// Constructing from bytes runs getData immediately, so the fields are populated as
			/// soon as the constructor returns.
			/// </summary>
			public protoExchangeRechargeNotify(byte[] data) { getData(new ByteArray(data)); }

			public uint uin;
			public uint exchangeId;
			public uint itemId;
			public uint rmb;
			public uint rechargeId;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void packData(ByteArray ba)
			{
				packHeader(ba);
				ba.write(uin);
				ba.write(exchangeId);
				ba.write(itemId);
				ba.write(rmb);
				ba.write(rechargeId);
				packTail(ba);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void getData(ByteArray ba)
			{
				getHeader(ba);
				// The read order mirrors packData: uin, exchangeId, itemId, rmb, rechargeId.
				ba.read(ref uin);
				ba.read(ref exchangeId);
				ba.read(ref itemId);
				ba.read(ref rmb);
				ba.read(ref rechargeId);
			}
		}
}
