/*
 * Plain field container for one chest entry; the empty constructor leaves all four uint fields at
 * zero.
 */
namespace FishStructs
{
    using System.Runtime.CompilerServices;

    public class ChestItem
    {
        public uint nIndex;

        public uint nId;

        public uint nStatus;

        public uint nNumber;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChestItem()
        {
        }
    }
}
