/*
 * Carries a query for operate-activity data keyed by uin, and its reply. Each class turns itself
 * into and out of a ByteArray through MsgHead's header and tail calls. packData writes the header,
 * then the fields, then the tail. getData reads the header and then the same fields in the same
 * order, so a change to one method's order must be mirrored in the other. The reply holds two
 * lists, each sent as a uint count followed by its records, titles first and data second.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class QueryOperateActivityRequest : MsgHead
    {
        /// <summary>
        /// The constructor fixes protocol_id to the activity-query type, so a request made with new
        /// carries it without further setup.
        /// </summary>
        public QueryOperateActivityRequest() { protocol_id = (uint)MsgType.QUERY_OPERATE_ACTIVITY_REQUEST; }
        public uint uin;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            ba.write(uin);

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            ba.read(ref uin);
        }
    }

    public class QueryOperateActivityRespone : MsgHead
    {
        public QueryOperateActivityRespone() { }
        /// <summary>
        /// Decodes at once: building from bytes runs getData, so every field is filled before the
        /// constructor returns.
        /// </summary>
        public QueryOperateActivityRespone(byte[] data) { getData(new ByteArray(data)); }

        public List<OperateActivityTitle> title_list;

        public List<OperateActivityData> data_list;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            // title_list must be set before packing, since its Count is read. The count goes out
            // as a uint ahead of the records, so the reader knows how many four-field records
            // follow.
            uint _title_list = (uint)title_list.Count;
            ba.write(_title_list);
            foreach (OperateActivityTitle _c in title_list)
            {
                ba.write(_c.acti_id);
                ba.write(_c.title);
                ba.write(_c.begin_time);
                ba.write(_c.end_time);
            }

            // The data list follows the titles with its own count. For example, two titles and one
            // data record give count 2, eight title fields, count 1, then eight data fields.
            uint _data_list = (uint)data_list.Count;
            ba.write(_data_list);
            foreach (OperateActivityData _c in data_list)
            {
                ba.write(_c.acti_id);
                ba.write(_c.data_id);
                ba.write(_c.note);
                ba.write(_c.type);
                ba.write(_c.status);
                ba.write(_c.complete_value);
                ba.write(_c.target_value);
                ba.write(_c.reward_id);
            }

            packTail(ba);
        }

        /// <summary>
        /// 数据拆解
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void getData(ByteArray ba)
        {
            getHeader(ba);

            uint _title_list = 0;
            ba.read(ref _title_list);
            // A fresh list replaces any earlier one, so a count of zero leaves an empty list
            // rather than null.
            title_list = new List<OperateActivityTitle>();
            for (uint _i1 = 0; _i1 < _title_list; ++_i1)
            {
                // Each record is a new object whose fields get a default before the ref reads.
                OperateActivityTitle _e1 = new OperateActivityTitle();
                _e1.acti_id = 0;
                _e1.title = null;
                _e1.begin_time = 0;
                _e1.end_time = 0;
                ba.read(ref _e1.acti_id);
                ba.read(ref _e1.title);
                ba.read(ref _e1.begin_time);
                ba.read(ref _e1.end_time);
                title_list.Add(_e1);
            }

            uint _data_list = 0;
            ba.read(ref _data_list);
            data_list = new List<OperateActivityData>();
            for (uint _i1 = 0; _i1 < _data_list; ++_i1)
            {
                OperateActivityData _e1 = new OperateActivityData();
                _e1.data_id = 0;
                _e1.acti_id = 0;
                _e1.reward_id = 0;
                _e1.type = 0;
                _e1.status = 0;
                _e1.complete_value = null;
                _e1.target_value = null;
                _e1.note = null;
                // Reads acti_id before data_id, matching packData, though the defaults above set
                // them in another order; only the read order decides which bytes land in which
                // field.
                ba.read(ref _e1.acti_id);
                ba.read(ref _e1.data_id);
                ba.read(ref _e1.note);
                ba.read(ref _e1.type);
                ba.read(ref _e1.status);
                ba.read(ref _e1.complete_value);
                ba.read(ref _e1.target_value);
                ba.read(ref _e1.reward_id);
                data_list.Add(_e1);
            }
        }
    }
}
