/*
 * Encodes and decodes an authorization request. It begins with a long userId and account and
 * reserve strings, followed by source, version, channel, device_id and extra. packData frames them
 * with header and tail, and getData reads them back in the same order.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoRalranorAuthorizeReq: MsgHead {		
		public long userId;
		public string account;
		public string reserve;
		public uint source;
		public uint version;
		public string channel;
		public string device_id;
		public string extra;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(userId);
			ba.write(account);
			ba.write(reserve);
			ba.write(source);
			ba.write(version);
			ba.write(channel);
			ba.write(device_id);
			ba.write(extra);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			this.getHeader(ba);
			// userId is read through the long overload to match packData, and every later field
			// depends on that width being the same on both sides.
			ba.read(out userId);
			ba.read(out account);
			ba.read(out reserve);
			ba.read(out source);
			ba.read(out version);
			ba.read(out channel);
			ba.read(out device_id);
			ba.read(out extra);
		}
	}
}
