/*
 * Carries an id and an online_time value: packData writes the header, id, online_time and tail,
 * and getData reads the header, then id, then online_time.
 */
namespace FishStructs
{
    public class OnLineTimeRespone : MsgHead
    {
        public uint id;
        public uint online_time;

        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(id);
            ba.write(online_time);
            packTail(ba);
        }

        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref id);
            ba.read(ref online_time);
        }
    }
}
