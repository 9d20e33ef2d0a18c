/*
 * Carries a result code, a sign string and a count-prefixed list of VIP records with nineteen
 * fields each; getData reads everything in the same order packData writes it.
 */
using System.Collections.Generic;
namespace FishStructs {
	public class protoVipDictExResponse:MsgHead {
		public uint result;
		public string sign;
		/// <summary>
		/// getData fills this list and packData serializes it; it starts empty, so a fresh instance
		/// packs a count of zero.
		/// </summary>
		public List<VIP_INFO_EX> vecDictVip = new List<VIP_INFO_EX>();
		public override void packData(ByteArray ba){
			packHeader(ba);
			ba.write(result);
			ba.write(sign);
			// The list length goes on the wire before the records so the reader knows how many to
			// decode; for example, two entries write 2 and then 38 field values.
			uint count=(uint)vecDictVip.Count;
			ba.write(count);
		    foreach(var item in vecDictVip){
		            // This field order is the wire layout; any field inserted, removed or moved
		            // here must change the same way in getData, or every later field is misread.
		            ba.write(item.id);
		            ba.write(item.level);
		            ba.write(item.exp);
		            ba.write(item.exp_interval);
		            ba.write(item.reward);
		            ba.write(item.fish_conversion);
		            ba.write(item.conversion_lottery);
		            ba.write(item.seven_reward);
		            ba.write(item.match_plus);
		            ba.write(item.privileges);
		            ba.write(item.permutation);
		            ba.write(item.seven_describe);
		            ba.write(item.signin_plus);
		            ba.write(item.oar);
		            ba.write(item.oar_times);
		            ba.write(item.remittance_times);
		            ba.write(item.present_coin_tax);
		            ba.write(item.present_limit_daily);
		            ba.write(item.present_limit_everytime);
		    }
			packTail(ba);
		}
		public override void getData(ByteArray ba){
			getHeader(ba);
			ba.read(ref result);
			ba.read(ref sign);
			uint count=0,j;
			ba.read(ref count);
		    VIP_INFO_EX item;
		    // Each pass builds a new VIP_INFO_EX and appends it; vecDictVip is not cleared
		    // beforehand.
		    for(j=0;j<count;j++){
		            item=new VIP_INFO_EX();
		            ba.read(ref item.id);
		            ba.read(ref item.level);
		            ba.read(ref item.exp);
		            ba.read(ref item.exp_interval);
		            ba.read(ref item.reward);
		            ba.read(ref item.fish_conversion);
		            ba.read(ref item.conversion_lottery);
		            ba.read(ref item.seven_reward);
		            ba.read(ref item.match_plus);
		            ba.read(ref item.privileges);
		            ba.read(ref item.permutation);
		            ba.read(ref item.seven_describe);
		            ba.read(ref item.signin_plus);
		            ba.read(ref item.oar);
		            ba.read(ref item.oar_times);
		            ba.read(ref item.remittance_times);
		            ba.read(ref item.present_coin_tax);
		            ba.read(ref item.present_limit_daily);
		            ba.read(ref item.present_limit_everytime);
		            vecDictVip.Add(item);
		    }
		}
	}
}
