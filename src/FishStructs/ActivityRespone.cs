/*
 * Defines the sign-in and red-point response messages and the sign-in request. Each is a MsgHead
 * subclass that writes its fields to a ByteArray between packHeader and packTail, then reads them
 * back after getHeader in the same order. Response classes can be built straight from received
 * bytes through their byte[] constructor, which runs getData. The sign-in request sets its
 * protocol_id in its constructor instead.
 */
namespace FishStructs
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;

	public class protoSigninInfoResponse : MsgHead
	{
        public protoSigninInfoResponse() { }
        /// <summary>
        /// Parses the whole message at construction; field initialisers have already created both
        /// lists by this point, so getData can append to them.
        /// </summary>
        public protoSigninInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint status;
        public uint totalDays;
        public string url;
        public List<uint> vecRewardInfo = new List<uint>();
        public List<SigninExtraRewardInfo> vecExtraRewardInfo = new List<SigninExtraRewardInfo>();
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(status);
			ba.write(totalDays);
			ba.write(url);
			// Lists are sent as a uint count followed by the entries, so three reward ids become
			// four uints: 3, then each id in list order.
			uint v_uint = (uint) vecRewardInfo.Count;
			ba.write(v_uint);
			using (List<uint>.Enumerator iter = vecRewardInfo.GetEnumerator())
			{
				while (iter.MoveNext())
				{
					uint item = iter.Current;
					ba.write(item);
				}
			}
			uint ex_size = (uint) vecExtraRewardInfo.Count;
			ba.write(ex_size);
			// Each extra reward goes out as three consecutive values: day, rewardId, status.
			// getData reads them in that exact order, so changing one side alone shifts every
			// later field.
			using (List<SigninExtraRewardInfo>.Enumerator iter = vecExtraRewardInfo.GetEnumerator())
			{
				while (iter.MoveNext())
				{
					SigninExtraRewardInfo item = iter.Current;
					ba.write(item.day);
					ba.write(item.rewardId);
					ba.write(item.status);
				}
			}
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			uint size, v_uint;
			uint ex_size;

			getHeader(ba);
			ba.read(out status);
			ba.read(out totalDays);
			ba.read(out url);
			// Items are appended to vecRewardInfo rather than replacing its contents, so reading
			// into an object that already holds entries keeps the old ones ahead of the new.
			ba.read(out size);
			for (uint i = 0; i < size; i++)
			{
				ba.read(out v_uint);
				vecRewardInfo.Add(v_uint);
			}
			ba.read(out ex_size);
			for (uint i = 0; i < ex_size; i++)
			{
				SigninExtraRewardInfo st = new SigninExtraRewardInfo();
				ba.read(out st.day);
				ba.read(out st.rewardId);
				ba.read(out st.status);
				vecExtraRewardInfo.Add(st);
			}
		}
	}

	public class protoSignInRequest : MsgHead
	{
		/// <summary>
		/// Sets the message type id held by the base class before any packing happens.
		/// </summary>
		public protoSignInRequest() { protocol_id = (uint)MsgType.SSIGNIN_REQUEST; }
		public uint uin;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(uin);
			packTail(ba);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out uin);
		}
	}

	public class protoSignInRespone : MsgHead
	{
        public protoSignInRespone() { }
        public protoSignInRespone(byte[] data) { getData(new ByteArray(data)); }

        public uint signInReward;
        public uint contiReward;
        public uint totalReward;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(signInReward);
			ba.write(contiReward);
			ba.write(totalReward);
			packTail(ba);
		}
       
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out signInReward);
			ba.read(out contiReward);
			ba.read(out totalReward);
		}
	}

	public class protoSetRedPointStatusResponse : MsgHead
	{
		public protoSetRedPointStatusResponse() { }
		public protoSetRedPointStatusResponse(byte[] data) { getData(new ByteArray(data)); }

		public uint result;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(result);
			packTail(ba);
		}
       
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void getData(ByteArray ba)
        {
			getHeader(ba);
			ba.read(out result);
		}
	}
}
