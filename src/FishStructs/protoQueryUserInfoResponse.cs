/*
 * Holds a user's profile as a message; packData writes the header, the five fields and the tail,
 * and getData reads the header and then the fields in the same order.
 */
namespace FishStructs {
    public class protoQueryUserInfoResponse : MsgHead {
        public protoQueryUserInfoResponse() { }
        /// <summary>
        /// Decodes the bytes at construction, so every field is set by the time the constructor
        /// returns.
        /// </summary>
        public protoQueryUserInfoResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint uin;  // 用户id
        public uint vip;  // vip等级
        public string nick; //昵称
		public string pic;  // 头像
        public string signature; //个性签名

        override public void packData( ByteArray ba)
        {
			packHeader( ba );

			ba.write(uin);
			ba.write(vip);
			ba.write(nick);
			ba.write(pic);
			ba.write(signature);
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
			getHeader( ba );

			ba.read(ref uin);
			ba.read(ref vip);
			ba.read(ref nick);
			ba.read(ref pic);
			ba.read(ref signature);
        }
    }
}
