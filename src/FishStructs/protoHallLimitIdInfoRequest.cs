/*
 * Request carrying uin, source, a channel string and version, packed in that order between header
 * and tail and read back the same way.
 */
namespace FishStructs
{
    public class protoHallLimitIdInfoRequest : MsgHead
    {
        /// <summary>
        /// The constructor presets protocol_id to the limit-id info request type.
        /// </summary>
        public protoHallLimitIdInfoRequest() { protocol_id = (uint)MsgType.HALL_LIMIT_IDINFO_REQUEST; }
        public uint uin;
        public uint source;
        /// <summary>
        /// channel has no initializer, so it stays null unless the caller sets it before packData.
        /// </summary>
        public string channel;
        public uint version;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(uin);
            ba.write(source);
            ba.write(channel);
            ba.write(version);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref uin);
            ba.read(ref source);
            ba.read(ref channel);
            ba.read(ref version);
        }
    }
}
