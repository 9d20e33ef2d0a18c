/*
 * Packs program_name and then server_id between the header and the tail; getData reads them in
 * that order, so swapping either side would misalign the decoded fields.
 */
using UnityEngine;

namespace FishStructs
{
	public class ConnectRegisterRequest : MsgHead {
		public string program_name;
		public uint server_id;


        public override void packData(ByteArray ba) {
			packHeader(ba );
			ba.write(program_name);
			ba.write(server_id);
			packTail(ba );
		}

		public override void getData(ByteArray ba) {
			getHeader(ba );
			ba.read(ref program_name );
			ba.read(ref server_id );


		}
	}
}
