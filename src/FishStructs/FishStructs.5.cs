/*
 * Defines request and response messages that turn their public fields into a ByteArray and back
 * again. Each packData writes the inherited header, then the fields in a fixed order, then the
 * tail. Each getData reads the header and then the same fields in the same order, with no tail
 * step. A list is sent as a uint count followed by each element's fields in turn, and getData
 * appends decoded elements to the list the object already holds. Reads depend only on position, so
 * a class's packData and getData must change together or every later field decodes from the wrong
 * bytes.
 */
namespace FishStructs
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Holds scalar fields, two counted lists and two trailing fields. Both lists are created when
    /// the object is built, so packData can read Count even when nothing was added.
    /// </summary>
    public class protoQueryCornucopiaResponse : MsgHead
    {
        public uint id;
        public string activityBeginTime;
        public string activityEndTime;
        public uint amount;
        public uint lastLevel;
        public string url;
        public List<CornucopiaReward> rewardList = new List<CornucopiaReward>();
        public List<CornucopiaLevel> levelList = new List<CornucopiaLevel>();
        public uint reverse1;
        public string reverse2;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // The header goes first because getData calls getHeader before any field read.
            this.packHeader(ba);
            ba.write(this.id);
            ba.write(this.activityBeginTime);
            ba.write(this.activityEndTime);
            ba.write(this.amount);
            ba.write(this.lastLevel);
            ba.write(this.url);
            // The count is cast to uint and written before the elements, so an empty list becomes
            // a single zero and the reader's loop runs no times. For example, two rewards write 2,
            // then dataId, coin and status for the first reward, then the same three for the
            // second.
            uint num = (uint) this.rewardList.Count;
            ba.write(num);
            foreach (CornucopiaReward current in this.rewardList)
            {
                ba.write(current.dataId);
                ba.write(current.coin);
                ba.write(current.status);
            }
            // num is reused for the second list. Levels come after all reward entries, so the
            // reader must finish the reward loop before it reads this count.
            num = (uint) this.levelList.Count;
            ba.write(num);
            foreach (CornucopiaLevel level in this.levelList)
            {
                ba.write(level.level);
                ba.write(level.amount);
            }
            // These two fields come after both lists. A field added before them shifts their
            // position for any reader.
            ba.write(this.reverse1);
            ba.write(this.reverse2);
            // getData has no matching tail read, so decoding stops after reverse2.
            this.packTail(ba);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.id);
            ba.read(ref this.activityBeginTime);
            ba.read(ref this.activityEndTime);
            ba.read(ref this.amount);
            ba.read(ref this.lastLevel);
            ba.read(ref this.url);
            // The count starts at 0 and the read overwrites it. The loop then builds one
            // CornucopiaReward per count and appends it, so entries already in rewardList stay and
            // decoding into a reused instance adds to them.
            uint num = 0;
            ba.read(ref num);
            for (uint num2 = 0; num2 < num; num2++)
            {
                CornucopiaReward reward = new CornucopiaReward();
                ba.read(ref reward.dataId);
                ba.read(ref reward.coin);
                ba.read(ref reward.status);
                this.rewardList.Add(reward);
            }
            uint num5 = 0;
            // The level count is read only after every reward element has been consumed, which
            // matches the write order.
            ba.read(ref num5);
            for (uint num4 = 0; num4 < num5; num4++)
            {
                CornucopiaLevel level = new CornucopiaLevel();
                ba.read(ref level.level);
                ba.read(ref level.amount);
                this.levelList.Add(level);
            }
            ba.read(ref this.reverse1);
            ba.read(ref this.reverse2);
        }
    }

    public class protoQueryDictGiveCoinRequest : MsgHead
    {
        /// <summary>
        /// uin is the only field between header and tail. Unlike protoQueryDictRewardRequest, this
        /// class sets no protocol_id in a constructor.
        /// </summary>
        public uint uin;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            this.packTail(ba);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
        }
    }
    public class protoQueryDictGiveCoinResponse : MsgHead
    {
        public List<GiveCoinInfo> vecDictGiveCoin = new List<GiveCoinInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            // The response is a single counted list, and each entry is written as id, coin, tax.
            uint num = (uint) this.vecDictGiveCoin.Count;
            ba.write(num);
            foreach (GiveCoinInfo info in this.vecDictGiveCoin)
            {
                ba.write(info.id);
                ba.write(info.coin);
                ba.write(info.tax);
            }
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            // Each decoded entry is appended. With a count of 0, the list keeps whatever it
            // already held.
            uint num = 0;
            ba.read(ref num);
            for (uint num2 = 0; num2 < num; num2++)
            {
                GiveCoinInfo info = new GiveCoinInfo();
                ba.read(ref info.id);
                ba.read(ref info.coin);
                ba.read(ref info.tax);
                this.vecDictGiveCoin.Add(info);
            }
        }
    }
    public class protoQueryDictRewardRequest : MsgHead
    {
        /// <summary>
        /// The constructor fixes protocol_id to QUERY_REWARDINFO_REQUEST, so every new instance
        /// carries that value without the caller setting it.
        /// </summary>
        public protoQueryDictRewardRequest() { protocol_id = (uint)MsgType.QUERY_REWARDINFO_REQUEST; }
        public uint uin;
        public uint queryType;
        public string queryIdList;
        public uint reqId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.uin);
            ba.write(this.queryType);
            // queryIdList is sent as one string field, not as a counted list like the ones in the
            // response classes.
            ba.write(this.queryIdList);
            ba.write(this.reqId);
            this.packTail(ba);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.uin);
            ba.read(ref this.queryType);
            ba.read(ref this.queryIdList);
            ba.read(ref this.reqId);
        }
    }
    public class protoQueryDictRewardResponse : MsgHead
    {
        public protoQueryDictRewardResponse() { }
        /// <summary>
        /// This constructor decodes at once: it wraps the bytes in a new ByteArray and runs
        /// getData. The bytes must therefore begin with the header that getHeader expects, followed
        /// by reqId and the reward count.
        /// </summary>
        public protoQueryDictRewardResponse(byte[] data) { getData(new ByteArray(data)); }

        public uint reqId;
        public List<DictReward> rewardList = new List<DictReward>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            ba.write(this.reqId);
            uint num = (uint) this.rewardList.Count;
            ba.write(num);
            // Each DictReward is written as eight fields in a fixed order, and getData reads them
            // back in exactly this order.
            foreach (DictReward current in this.rewardList)
            {
                ba.write(current.reward_id);
                ba.write(current.room_id);
                ba.write(current.rankings);
                ba.write(current.item_sets);
                ba.write(current.ticket_num);
                ba.write(current.coin_num);
                ba.write(current.diamond_num);
                ba.write(current.billpiece);
            }
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.reqId);
            uint num = 0;
            ba.read(ref num);
            // The loop runs once per announced reward. Each pass consumes eight fields and appends
            // one DictReward, so a count larger than the data sent makes the reads run past the
            // real entries.
            for (uint num4 = 0; num4 < num; num4++)
            {
                DictReward val = new DictReward();
                ba.read(ref val.reward_id);
                ba.read(ref val.room_id);
                ba.read(ref val.rankings);
                ba.read(ref val.item_sets);
                ba.read(ref val.ticket_num);
                ba.read(ref val.coin_num);
                ba.read(ref val.diamond_num);
                ba.read(ref val.billpiece);
                this.rewardList.Add(val);
            }
        }
    }
    public class protoQueryDictRuleRequest : MsgHead
    {
        public uint type;
        public uint language;
        public string deviceId;
        public uint source;
        public string channel;
        public uint version;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            // Strings and uints alternate here, and the reader depends on this exact sequence. For
            // example, deviceId is taken as the third field, after type and language.
            this.packHeader(ba);
            ba.write(this.type);
            ba.write(this.language);
            ba.write(this.deviceId);
            ba.write(this.source);
            ba.write(this.channel);
            ba.write(this.version);
            this.packTail(ba);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            ba.read(ref this.type);
            ba.read(ref this.language);
            ba.read(ref this.deviceId);
            ba.read(ref this.source);
            ba.read(ref this.channel);
            ba.read(ref this.version);
        }
    }
    public class protoQueryDictRuleRespone : MsgHead
    {
        public List<DictRuleInfo> vecDictRuleInfo = new List<DictRuleInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            this.packHeader(ba);
            // The list count again goes first, and each rule then follows as seven fields.
            uint num = (uint) this.vecDictRuleInfo.Count;
            ba.write(num);
            foreach (DictRuleInfo current in this.vecDictRuleInfo)
            {
                ba.write(current.id);
                ba.write(current.type);
                ba.write(current.language);
                ba.write(current.name);
                ba.write(current.url);
                ba.write(current.reserve1);
                ba.write(current.reserve2);
            }
            this.packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            this.getHeader(ba);
            uint num = 0;
            ba.read(ref num);
            // Each pass reads seven fields in the same order as the write loop and appends the
            // entry to vecDictRuleInfo. Any rules already in the list are kept.
            for (uint num3 = 0; num3 < num; num3++)
            {
                DictRuleInfo dictRule = new DictRuleInfo();
                ba.read(ref dictRule.id);
                ba.read(ref dictRule.type);
                ba.read(ref dictRule.language);
                ba.read(ref dictRule.name);
                ba.read(ref dictRule.url);
                ba.read(ref dictRule.reserve1);
                ba.read(ref dictRule.reserve2);
                this.vecDictRuleInfo.Add(dictRule);
            }
        }
    }
}
