/*
 * Response message carrying a list of SwitchData entries, each an id and a flag. The byte-array
 * constructor parses at once. packData writes the count and then each pair, and getData reads the
 * count and rebuilds that many entries.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class GameSvrSwitchRespone : MsgHead
    {
        public GameSvrSwitchRespone() { }
        public GameSvrSwitchRespone(byte[] data) { getData(new ByteArray(data)); }

        public List<SwitchData> data = new List<SwitchData>();
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            while (true)
            {
                packHeader(ba);
                // With three entries, the body is the count 3 followed by six values, id and flag
                // alternating.
                uint size = (uint) this.data.Count;
                ba.write(size);
                using (List<SwitchData>.Enumerator enumerator = this.data.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        SwitchData item = enumerator.Current;
                        ba.write(item.id);
                        ba.write(item.flag);
                    }
                }
                packTail(ba);
                return;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            while (true)
            {
                getHeader(ba);
                uint size = 0;
                ba.read(ref size);
                for (uint i = 0; i < size; i++)
                {
                    SwitchData item = new SwitchData();
                    ba.read(ref item.id);
                    ba.read(ref item.flag);
                    // Entries are added to the existing list, so parsing into an instance that
                    // already holds data keeps the old entries too.
                    this.data.Add(item);
                }
                break;
            }
        }
    }
}
