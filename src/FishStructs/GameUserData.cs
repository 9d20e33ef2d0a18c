/*
 * Player record where seatid, bullet and score are uints and gunid is a single byte.
 */
namespace FishStructs
{
    public class GameUserData
    {
        public uint uin;
        public string name;
        public uint seatid;
        public uint bullet;
        public byte gunid;
        public uint score;
    }
}
