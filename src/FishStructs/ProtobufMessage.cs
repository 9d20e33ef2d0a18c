/*
 * Defines the fish-game request and response messages and how each one is serialized onto a
 * ByteArray. Every class extends MsgHead and overrides packData and getData, which must walk the
 * same fields in the same order. packData writes the header, then the fields, then a tail. getData
 * reads the header and the fields but no tail. A variable-length list goes out as a uint count
 * followed by its items. Only HitFishRequest and IntoGameRequest set protocol_id in their
 * constructors, so every other class keeps MsgHead's value unless the caller assigns one.
 */
using System;
using System.Collections.Generic;

namespace FishStructs
{
	//重传返还金币结构体（更新金币数据）
	public class HitFishMissRespone : MsgHead  {
		public uint flag;

		/// <summary>
		/// The single flag follows the header, and getData reads it back at the same position.
		/// </summary>
		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(flag);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(out flag);
		}
	}

	//请求捕获结构体（主鱼类型，主鱼编号，必带鱼类型数据，必带鱼编号数据，屏幕鱼类型数据，账单数据）
	public class HitFishRequest : MsgHead  {
		/// <summary>
		/// Sets the id here so that packHeader writes it for every new request without the caller
		/// having to.
		/// </summary>
		public HitFishRequest() { protocol_id = (uint)MsgType.HITFISHREQUEST; }
		
		public uint uin;
		//主鱼类型，主鱼编号
		public uint order;       
		//必带鱼类型
		public List<FishData> fishdata = new List<FishData>();  
		//必带鱼编号
		public uint fishtypedata;                             
		public List<FishData> fishtypeid = new List<FishData>();
		//屏幕鱼类型
		public uint fishscreendata;                     
		//账单数据
		public uint fishbilldata;
		public Int32 is_robot;

		/// <summary>
		/// The wire order is uin, order, a count and ids for fishdata, fishtypedata, a count and
		/// ids for fishtypeid, fishscreendata, fishbilldata, is_robot.
		/// </summary>
		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(uin);
			ba.write(order);

			// The count lets the reader know how many ids follow. With two items the output is 2,
			// id0, id1, and with an empty list it is just 0.
			uint temCou = (uint)fishdata.Count;
			ba.write(temCou);   
			
			foreach (FishData item in fishdata)
			{
				// Only fishid is sent for each entry, so any other FishData members are not
				// carried across.
				ba.write(item.fishid);
			}
			
			ba.write(fishtypedata);
			
			// temCou is reused for the second list, which gets the same count-then-ids layout.
			temCou = (uint)fishtypeid.Count;

			ba.write(temCou);   
			
			foreach (FishData item in fishtypeid)
			{
				ba.write(item.fishid);
			}
			
			ba.write(fishscreendata);
			ba.write(fishbilldata);
			ba.write(is_robot);
			packTail(ba);
		}
		
		/// <summary>
		/// Decoded items are added to the existing lists, which are not cleared. Decoding twice
		/// into one instance therefore accumulates entries, so decode into a fresh object.
		/// </summary>
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(out uin);
			ba.read(out order);
			
			uint temCou;
			uint indexI;
			
			//必带鱼类型
			ba.read(out temCou);
			// The loop bound comes from the stream. A count of 0 adds nothing and the read moves
			// straight on to fishtypedata.
			for (indexI = 0; indexI < temCou; indexI++)
			{
				FishData temitem = new FishData();
				ba.read(out temitem.fishid);
				fishdata.Add(temitem);
			}

			ba.read(out fishtypedata);
			ba.read(out temCou);
			for (indexI = 0; indexI < temCou; indexI++)
			{
				FishData temitem = new FishData();
				ba.read(out temitem.fishid);
				fishtypeid.Add(temitem);
			}


			ba.read(out fishscreendata);
			ba.read(out fishbilldata);
			ba.read(out is_robot); 
		}
	}
	//捕获回复结构体
	public class HitFishRespone : MsgHead  {
		public HitFishRespone() { }
		/// <summary>
		/// Decodes immediately, so the fields are filled as soon as construction finishes.
		/// </summary>
		public HitFishRespone(byte[] data) { getData(new ByteArray(data)); }

		
		public uint uin;
		public uint score;
		public uint gunid;
		public List<FishHitData> fishdata = new List<FishHitData>();

		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(uin);
			ba.write(score);
			ba.write(gunid);
			// Each hit entry is written as a fishid followed by its own score, so two hits give a
			// count of 2 and then fishid, score, fishid, score.
			uint temCou = (uint)fishdata.Count;
			ba.write(temCou);
			
			foreach (FishHitData item in fishdata)
			{
				ba.write(item.fishid);
				ba.write(item.score);
			}
			packTail(ba);
		}
		
		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(out uin);
			ba.read(out score);
			ba.read(out gunid);
			uint temCou;
			uint indexI;

			ba.read(out temCou);

			// The entry's fishid must be read before its score to match the pair order used in
			// packData.
			for (indexI = 0; indexI < temCou; indexI++)
			{
			    FishHitData temitem = new FishHitData();
			    ba.read(out temitem.fishid);
			    ba.read(out temitem.score);
			    fishdata.Add(temitem);
			}
		}
	}

	public class GiveBankCoinRequest : MsgHead
	{
		public uint uin;
		public uint coin_num;
		public string target_name;
		public string passwd;

		/// <summary>
		/// The two strings are written after the numeric fields, and getData reads them back in the
		/// same order.
		/// </summary>
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(coin_num);
			ba.write(target_name);
			ba.write(passwd);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
			ba.read(out coin_num);
			ba.read(out target_name);
			ba.read(out passwd);
		}
	}

    public class IPayOrderRequest : MsgHead
    {
		public uint uin;
        public uint amount;
        public string channel;
        public string deviceid;
        public uint source;

        /// <summary>
        /// The strings sit between amount and source, so any new field must be inserted at the same
        /// position in both methods.
        /// </summary>
        public override void packData(ByteArray ba)
        {
			packHeader(ba);
			ba.write(uin);
            ba.write(amount);
            ba.write(channel);
            ba.write(deviceid);
            ba.write(source);
			packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out uin);
            ba.read(out amount);
            ba.read(out channel);
            ba.read(out deviceid);
            ba.read(out source);
		}
    }

	public class IPayOrderRespone : MsgHead
	{
		public Int32 result;
		public string transid;
		/// <summary>
		/// result is written through the Int32 overload and read back into an Int32, which keeps
		/// the signed type on both sides.
		/// </summary>
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(transid);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out result);
			ba.read(out transid);
		}
	}

	public class IPayResultRequest : MsgHead
	{
		public string transdata;
		public string sign;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(transdata);
			ba.write(sign);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out transdata);
			ba.read(out sign);
		}
	}

	public class IPayResultRespone : MsgHead
	{
		public Int32 result;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out result);
		}
	}

    public class GiveOnLineGiftRespone : MsgHead
    {
        public uint id;
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(id);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(out id);
        }
    }

	public class IntoGameRequest : MsgHead
	{
		/// <summary>
		/// Fixes the protocol id for room entry at construction time.
		/// </summary>
		public IntoGameRequest() { protocol_id = (uint)MsgType.INTOGAMEREQUEST; }
		public uint uin;
		public uint room_id;
		public Int32 is_robot;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			ba.write(room_id);
			ba.write(is_robot);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out uin);
			ba.read(out room_id);
			ba.read(out is_robot);
		}
	}

	public class GiveCoinRequest : MsgHead {
		public uint uin;
		public uint targetUin;
		public uint id;

		/// <summary>
		/// The order uin, targetUin, id must match getData.
		/// </summary>
		public override void packData(ByteArray ba) {
			packHeader(ba);
			ba.write(uin);
			ba.write(targetUin);
			ba.write(id);
			packTail(ba);
		}

		public override void getData(ByteArray ba) {
			getHeader(ba);
			ba.read(out uin);
			ba.read(out targetUin);
			ba.read(out id);

		}
	}

	public class GiveCoinResponse : MsgHead
	{
		public Int32 result;

		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}

		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out result);
		}
	}
}
