/*
 * Carries worn item records as a uint count followed by five fields per item; the byte-array
 * constructor decodes received bytes straight into infoList.
 */
using System.Collections.Generic;
namespace FishStructs {
	public class protoUserWearedItemsResponse:MsgHead {
		public protoUserWearedItemsResponse() { }
		public protoUserWearedItemsResponse(byte[] data) { getData(new ByteArray(data)); }

		public List<WearedItemInfo> infoList = new List<WearedItemInfo>();
		public override void packData(ByteArray ba){
			packHeader(ba);
			// The count prefix tells getData how many records to read, so an empty list writes
			// only a zero.
			uint count=(uint)infoList.Count;
			ba.write(count);
		    foreach(var item in infoList){
		            ba.write(item.itemTypeId);
		            ba.write(item.leftTime);
		            ba.write(item.status);
		            ba.write(item.reverse1);
		            ba.write(item.reverse2);
		    }
			packTail(ba);
		}
		public override void getData(ByteArray ba){
			getHeader(ba);
			uint count=0,j;
			ba.read(ref count);
		    WearedItemInfo item;
		    // Fields are read in the same order packData writes them. Each record is appended to
		    // infoList, which is not cleared first.
		    for(j=0;j<count;j++){
		            item=new WearedItemInfo();
		            ba.read(ref item.itemTypeId);
		            ba.read(ref item.leftTime);
		            ba.read(ref item.status);
		            ba.read(ref item.reverse1);
		            ba.read(ref item.reverse2);
		            infoList.Add(item);
		    }
		}
	}
}
