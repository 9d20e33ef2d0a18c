/*
 * Encodes acti_id, data_id and status in that fixed order after the header; getData mirrors the
 * order, so a new field must go at the same position in both methods.
 */
using UnityEngine;

namespace FishStructs
{
	public class DataOperateActivityRespone : MsgHead {
		public uint acti_id;
		public uint data_id;
		public uint status;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(acti_id);
			ba.write(data_id);
			ba.write(status);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref acti_id );
			ba.read(ref data_id );
			ba.read(ref status );


		}
	}
}
