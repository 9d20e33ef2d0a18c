/*
 * Defines the payload messages for a competition or arena feature plus a common dictionary
 * response, each derived from MsgHead and carried through a ByteArray. Every packData writes the
 * header with packHeader, then the fields in a fixed order, then packTail. Every getData reads the
 * header with getHeader and then reads the fields back in exactly the same order, with no tail
 * read. The field order is therefore the wire layout: a field added, removed or retyped on one
 * side must change the same way in the matching method. List fields are written as a uint count
 * followed by each element's fields.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace FishStructs
{   
    /// <summary>
    /// Carries a result code, a sign string and a list of COMMON_INFO records, each made of an id
    /// and eight parameters.
    /// </summary>
    public class protoCommonDictResponse : MsgHead
    {
        public protoCommonDictResponse() { }
        /// <summary>
        /// Decodes the given bytes as soon as the object is built, so the fields are filled before
        /// the constructor returns.
        /// </summary>
        public protoCommonDictResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint result;
        public string sign;
        /// <summary>
        /// Initialised here so that getData can append to it without a null check; decoding into a
        /// reused object adds to whatever it already holds.
        /// </summary>
        public List<COMMON_INFO> vecDictCommon = new List<COMMON_INFO>();

        /// <summary>
        /// NoInlining only stops the JIT from inlining these pack and unpack methods; it does not
        /// change their output.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(result);
            ba.write(sign);
            // The count is written before the elements so the reader knows how many records
            // follow. For example, two entries give a count of 2 followed by 2 × 9 values, id
            // first and param8 last.
            uint count = (uint)vecDictCommon.Count;
            ba.write(count);
            // The per-record write order must match the read order in getData field for field, or
            // every record after the first would be misaligned.
            foreach(COMMON_INFO info in vecDictCommon){
                ba.write(info.id);
                ba.write(info.param1);
                ba.write(info.param2);
                ba.write(info.param3);
                ba.write(info.param4);
                ba.write(info.param5);
                ba.write(info.param6);
                ba.write(info.param7);
                ba.write(info.param8);   
            }
            // packTail is written only when packing; getData stops after the last field and never
            // reads a tail.
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            // The header has to be consumed first so that the reads below begin at the payload.
            getHeader(ba);  
            ba.read(ref result);
            ba.read(ref sign);
            uint cnt = 0;
            // Starts from zero, so if the read leaves it unchanged the loop reads no records.
            ba.read(ref cnt);
            // The int index is compared with the uint count. A count of 0 skips the loop, and each
            // pass builds a new COMMON_INFO so the records stay separate objects.
            for(int i=0; i < cnt; i++){
                COMMON_INFO info = new COMMON_INFO();
                ba.read(ref info.id);
                ba.read(ref info.param1);
                ba.read(ref info.param2);
                ba.read(ref info.param3);
                ba.read(ref info.param4);
                ba.read(ref info.param5);
                ba.read(ref info.param6);
                ba.read(ref info.param7);
                ba.read(ref info.param8);
                // Appended rather than assigned by index, which matches the initialised list
                // field.
                vecDictCommon.Add(info);
            }
        }
    }

    /// <summary>
    /// Carries a player's gain in one scheduled room, identified by scheduleId, roomId and uin,
    /// along with a nick string.
    /// </summary>
    public class protoCompetGain : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        public uint uin;
        public uint gain;
        public string nick;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            ba.write(uin);
            ba.write(gain);
            // The string is written last here and read last in getData, so the two stay in step.
            ba.write(nick);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            ba.read(ref uin);
            ba.read(ref gain);
            ba.read(ref nick);
        }
    }    

    /// <summary>
    /// A short notice keyed by scheduleId and roomId, with a signed flag whose meanings are not
    /// defined in this code.
    /// </summary>
    public class protoCompetNotify : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        public int flag;



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            ba.write(flag);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            ba.read(ref flag);
        }
    }
    
    /// <summary>
    /// Asks for the rank list of one schedule and room, and is answered by
    /// protoCompetRankResponeNew, which repeats both keys.
    /// </summary>
    public class protoCompetRankRequestNew : MsgHead
    {
        // 新排行榜请求
        public int scheduleId;
        public uint roomId;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
        }
    }

    /// <summary>
    /// Returns the rank list for a schedule and room, with each ArenaRankInfo holding uin, nick,
    /// score, rank and reward_flag.
    /// </summary>
    public class protoCompetRankResponeNew : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        public List<ArenaRankInfo> vecRank = new List<ArenaRankInfo>();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            // Written as a uint, just as in the dictionary response, so both sides agree on the
            // width of the count.
            uint count = (uint)vecRank.Count;
            ba.write(count);
            // There are five values per entry; for example three entries produce a count of 3
            // followed by fifteen values.
            foreach(ArenaRankInfo info in vecRank){
                ba.write(info.uin);
                ba.write(info.nick);
                ba.write(info.score);
                ba.write(info.rank);
                ba.write(info.reward_flag);

            }
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            uint cnt = 0;
            ba.read(ref cnt);
            // Each pass reads the five values into a new ArenaRankInfo in write order. The entries
            // are appended to vecRank, so a reused object keeps its earlier entries.
            for(int i=0; i < cnt; i++){
                ArenaRankInfo info = new ArenaRankInfo();
                ba.read(ref info.uin);
                ba.read(ref info.nick);
                ba.read(ref info.score);
                ba.read(ref info.rank);
                ba.read(ref info.reward_flag);
                vecRank.Add(info);
            }
        }
    }
    

    /// <summary>
    /// Request that names a schedule, a room and a player uin; protoCompetRewardRespone has the
    /// same three keys followed by a result.
    /// </summary>
    public class protoCompetRewardRequest : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        public uint uin;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            ba.write(uin);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            ba.read(ref uin);
        }
    }

    /// <summary>
    /// Echoes the request keys so the reply can be matched to the request, then adds a uint result.
    /// </summary>
    public class protoCompetRewardRespone : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        public uint uin;
        public uint result;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            ba.write(uin);
            ba.write(result);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            ba.read(ref uin);
            ba.read(ref result);
        }
    }
    /// <summary>
    /// Describes one schedule in a room: the competbegin and competend values, both uint, and a
    /// signed flag.
    /// </summary>
    public class protoCompetSchedule : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        /// <summary>
        /// Only the uint encoding of these values shows in this code, and nothing here interprets
        /// them.
        /// </summary>
        public uint competbegin;
        public uint competend;
        public int flag;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            ba.write(competbegin);
            ba.write(competend);
            ba.write(flag);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            ba.read(ref competbegin);
            ba.read(ref competend);
            ba.read(ref flag);
        }
    }

    /// <summary>
    /// Asks for one player's score in a schedule and room, with dateFlag selecting the period.
    /// </summary>
    public class protoCompetUserScoreRequest : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        public uint uin;
        public uint dateFlag;  //0表示当前，1表示上期

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            ba.write(uin);
            ba.write(dateFlag);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            ba.read(ref uin);
            ba.read(ref dateFlag);
        }
    }

    /// <summary>
    /// Repeats all four request keys, so the reply carries everything needed to match it, and then
    /// adds the score and the rank.
    /// </summary>
    public class protoCompetUserScoreRespone : MsgHead
    {
        public int scheduleId;
        public uint roomId;
        public uint uin;
        public uint dateFlag;  //0表示当前，1表示上期
        /// <summary>
        /// Score is a long, the only 64-bit field in these messages, so its read and write must use
        /// the long overloads of ByteArray.
        /// </summary>
        public long score;
        public int rank;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)                     // 发送协议组包入口
        {    
            packHeader(ba); 
            ba.write(scheduleId);
            ba.write(roomId);
            ba.write(uin);
            ba.write(dateFlag);
            ba.write(score);
            // Rank is written after score and read after it in getData; swapping the two on either
            // side would misread both.
            ba.write(rank);
            packTail(ba);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)                      // 发接协议解包入口
        {   
            getHeader(ba);  
            ba.read(ref scheduleId);
            ba.read(ref roomId);
            ba.read(ref uin);
            ba.read(ref dateFlag);
            ba.read(ref score);
            // This is the last read; the message has no trailing data to skip.
            ba.read(ref rank);
        }
    }

};
