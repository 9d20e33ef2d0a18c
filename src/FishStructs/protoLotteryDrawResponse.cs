/*
 * Encodes and decodes a lottery draw result. packData writes the MsgHead header, the eight fields
 * in declaration order and then a tail into a ByteArray. getData reads the header and the same
 * fields back, and the byte-array constructor runs it on a received buffer at once.
 */
namespace FishStructs{  
	using System.Runtime.CompilerServices;

	public class protoLotteryDrawResponse: MsgHead {
		public protoLotteryDrawResponse() { }
		public protoLotteryDrawResponse(byte[] data) { getData(new ByteArray(data)); }
		
		public int result;
		public uint actiId;
		public uint rewardId;
		public uint nextCostType;
		public uint nextCost;
		public uint rechargeId;
		public uint rewardIdEx;
		public string reserve2;
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba){
			this.packHeader(ba);
			ba.write(result);
			ba.write(actiId);
			ba.write(rewardId);
			ba.write(nextCostType);
			ba.write(nextCost);
			ba.write(rechargeId);
			ba.write(rewardIdEx);
			ba.write(reserve2);
			this.packTail(ba);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba){
			// Each read takes the next value from the buffer, so these reads must follow
			// packData's write order exactly. Reordering or retyping a field on one side shifts
			// every field after it.
			this.getHeader(ba);
			ba.read(out result);
			ba.read(out actiId);
			ba.read(out rewardId);
			ba.read(out nextCostType);
			ba.read(out nextCost);
			ba.read(out rechargeId);
			ba.read(out rewardIdEx);
			ba.read(out reserve2);
		}
	}
}
