/*
 * Sends a single dictname string, written after the header and read back from the same position.
 */
using UnityEngine;

namespace FishStructs
{
	public class DataReloadRequest : MsgHead {
		public string dictname;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(dictname);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref dictname );


		}
	}
}
