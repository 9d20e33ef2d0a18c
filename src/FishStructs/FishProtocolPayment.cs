/*
 * Serializes and deserializes payment, order-list and leave-game messages that all derive from
 * MsgHead and pass through a ByteArray. Every packData writes the header with packHeader, then its
 * fields in a fixed order, then calls packTail. Every getData reads the header with getHeader and
 * then reads the same fields in the same order that packData writes them. Because of this, the
 * field order in each pair of methods must stay identical. Each field's declared C# type picks the
 * ByteArray read or write overload, so changing a type changes the wire format.
 */
namespace FishStructs
{ 
	public class OrderInfoRespone : MsgHead
	{
		/// <summary>
		/// packData sends this list's Count before the entries. getData appends to this list, so it
		/// must be non-null before decoding, and any entries already in it are kept.
		/// </summary>
		public System.Collections.Generic.List<OrderInfo> order_list;
		public override void packData(ByteArray ba)
		{
			// The count is cast to uint and written as a length prefix. For example, two orders
			// produce the prefix 2, followed by two groups of item_name, order_time, status and
			// order_id.
			uint len = (uint)order_list.Count;
			packHeader(ba);
			ba.write(len);
			// The four fields of each order are written in the same order that getData reads them
			// back.
			foreach (OrderInfo order_info in order_list) 
			{
				ba.write(order_info.item_name);
				ba.write(order_info.order_time);
				ba.write(order_info.status);
				ba.write(order_info.order_id);
			}
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			uint len = 0;
			OrderInfo order_info;
			len = 0;
			getHeader(ba);
			// The loop runs for the prefix read here. A prefix of 0 reads no entries and leaves
			// order_list unchanged.
			ba.read(ref len);
			for (uint i = 0; i < len; ++i) 
			{
				// A new OrderInfo is made on each pass, so every list entry is a separate object
				// rather than one instance that gets overwritten.
				order_info = new OrderInfo();
				ba.read(ref order_info.item_name);
				ba.read(ref order_info.order_time);
				ba.read(ref order_info.status);
				ba.read(ref order_info.order_id);
				order_list.Add(order_info);
			}
		}	
	}
	public class OutCompetRespone : MsgHead
	{
		public uint score;
		public uint ranking;
		public uint lefttime;
		public uint cost;
		/// <summary>
		/// The four uints go out in the order score, ranking, lefttime, cost, and getData reads
		/// them back in that same order.
		/// </summary>
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(score);
			ba.write(ranking);
			ba.write(lefttime);
			ba.write(cost);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref score);
			ba.read(ref ranking);
			ba.read(ref lefttime);
			ba.read(ref cost);
		}	
	}
	public class OutGameRequest : MsgHead
	{
		/// <summary>
		/// Presets protocol_id from MsgType.OUTGAMEREQUEST. No other class here sets it in a
		/// constructor.
		/// </summary>
		public OutGameRequest() { protocol_id = (uint)MsgType.OUTGAMEREQUEST; }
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
	}
	public class OutGameRespone : MsgHead
	{
		public OutGameRespone() { }
		/// <summary>
		/// Wraps the raw bytes in a ByteArray and decodes them at once, so uin is filled in as soon
		/// as construction finishes.
		/// </summary>
		public OutGameRespone(byte[] data) { getData(new ByteArray(data)); }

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
	}
	public class PayResultRequest : MsgHead
	{
		public string orderid;
		/// <summary>
		/// mz is the only uint in this message and is written between two strings. Moving it would
		/// shift how every later string is read.
		/// </summary>
		public uint mz;
		public string md5;
		public string oid;
		public string spid;
		public string zdy;
		public string spuid;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(orderid);
			ba.write(mz);
			ba.write(md5);
			ba.write(oid);
			ba.write(spid);
			ba.write(zdy);
			ba.write(spuid);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref orderid);
			ba.read(ref mz);
			ba.read(ref md5);
			ba.read(ref oid);
			ba.read(ref spid);
			ba.read(ref zdy);
			ba.read(ref spuid);
		}	
	}
	public class PayResultRespone : MsgHead
	{
		public string result;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
		}	
	}
	public class PaymentWallOrderRequest : MsgHead
	{
		/// <summary>
		/// uin and amount are uints here. PaymentWallResultRequest holds its amount as a string
		/// instead, so the two messages encode amount differently.
		/// </summary>
		public uint uin;
		public uint amount;
		public string channel;
		public string deviceid;
		public uint source;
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
			ba.read(ref uin);
			ba.read(ref amount);
			ba.read(ref channel);
			ba.read(ref deviceid);
			ba.read(ref source);
		}	
	}
	public class PaymentWallOrderRespone : MsgHead
	{
		/// <summary>
		/// result is an int here, while PingClientRechargeRespone declares its result as uint. The
		/// type picks the ByteArray overload used on both sides.
		/// </summary>
		public int result;
		public string orderId;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(orderId);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref orderId);
		}	
	}
	public class PaymentWallResultRequest : MsgHead
	{
		public string uid;
		public string goodsid;
		public string slength;
		public string speriod;
		public string type;
		public string sig;
		public string amount;
		/// <summary>
		/// sigData is the last of eight strings and is written after amount, in the order getData
		/// reads them.
		/// </summary>
		public string sigData;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uid);
			ba.write(goodsid);
			ba.write(slength);
			ba.write(speriod);
			ba.write(type);
			ba.write(sig);
			ba.write(amount);
			ba.write(sigData);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref uid);
			ba.read(ref goodsid);
			ba.read(ref slength);
			ba.read(ref speriod);
			ba.read(ref type);
			ba.read(ref sig);
			ba.read(ref amount);
			ba.read(ref sigData);
		}	
	}
	public class PaymentWallResultRespone : MsgHead
	{
		public int result;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
		}	
	}
	public class PingClientRechargeRequest : MsgHead
	{
		/// <summary>
		/// money is the only numeric field in this message and comes before the four strings.
		/// </summary>
		public uint money;
		public string uid;
		public string channel;
		public string clientip;
		public string extra;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(money);
			ba.write(uid);
			ba.write(channel);
			ba.write(clientip);
			ba.write(extra);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref money);
			ba.read(ref uid);
			ba.read(ref channel);
			ba.read(ref clientip);
			ba.read(ref extra);
		}	
	}
	public class PingClientRechargeRespone : MsgHead
	{
		public uint result;
		/// <summary>
		/// data follows result on the wire, so a reader must take the uint result first.
		/// </summary>
		public string data;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			ba.write(data);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref data);
		}	
	}
	public class PingPayResultRequest : MsgHead
	{
		/// <summary>
		/// The entire payload is this single string, placed between the header and the tail.
		/// </summary>
		public string data;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(data);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref data);
		}	
	}
	public class PingPayResultRespone : MsgHead
	{
		public string result;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(ref result);
		}	
	}
}
