/*
 * The class is named PVPresultInfo, so references must use that spelling rather than the file's
 * name. It holds one player's result, with gainCoin and loseCoin as separate uints.
 */
namespace FishStructs
{
    public class PVPresultInfo
    {
        public uint uin;
        public uint vip;
        public uint fees;
        public uint role;
        public uint moraWhat;
        public uint betting;
        public uint isWinner;
        public uint gainCoin;
        public uint loseCoin;
        public uint losePoint;
        public string nickname;
        public string headPortrait;
    }
}
