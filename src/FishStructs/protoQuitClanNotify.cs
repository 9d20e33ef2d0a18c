/*
 * Sends a list of user ids tied to leaving a clan; the list goes out as a uint count followed by
 * each id, and getData reads the count and then that many ids.
 */
using System.Collections.Generic;

namespace FishStructs {
    public class protoQuitClanNotify : MsgHead {
        public List<uint> vecUin = new List<uint>();

        override public void packData( ByteArray ba)
        {
            uint vecUinSize;
            packHeader( ba );

            vecUinSize = (uint)vecUin.Count;
            ba.write(vecUinSize);
            foreach ( uint vecUinItem in vecUin)
            {
                ba.write(vecUinItem);
            }
            packTail( ba );
        }

        override public void getData( ByteArray ba)
        {
            uint vecUinSize = 0;
            uint _i;
			getHeader( ba );
			ba.read(ref vecUinSize);
            uint vecUinTemp;
            // A count of 0 reads nothing, and each id read is appended to vecUin, so the list
            // should be empty before decoding.
            for (_i = 0; _i < vecUinSize; ++_i)
        {
            vecUinTemp = 0;
            ba.read(ref vecUinTemp);
                        vecUin.Add(vecUinTemp);
        }
        }
    }
}
