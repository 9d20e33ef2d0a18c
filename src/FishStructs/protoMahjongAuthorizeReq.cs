/*
 * Encodes and decodes an authorization request. packData writes the header, ten fields in
 * declaration order and a tail, and getData reads the header and the same ten fields back in the
 * same sequence.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoMahjongAuthorizeReq: MsgHead {		
		public int userId;
		public int sex;
		public string gameTicket;
		public string nickName;
		public string headImage;
		public uint source;
		public uint version;
		public string channel;
		public string device_id;
		public string extra;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			// userId is an int here, while the similar request in protoRalranorAuthorizeReq sends
			// a long.
			ba.write(userId);
			ba.write(sex);
			ba.write(gameTicket);
			ba.write(nickName);
			ba.write(headImage);
			ba.write(source);
			ba.write(version);
			ba.write(channel);
			ba.write(device_id);
			ba.write(extra);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			// Each read uses the overload for its field's declared type, so sex reads as an int
			// and source and version read as uints. This mirrors packData, so changing a field's
			// type here alone would misalign every later field.
			this.getHeader(ba);
			ba.read(out userId);
			ba.read(out sex);
			ba.read(out gameTicket);
			ba.read(out nickName);
			ba.read(out headImage);
			ba.read(out source);
			ba.read(out version);
			ba.read(out channel);
			ba.read(out device_id);
			ba.read(out extra);
		}
	}
}
