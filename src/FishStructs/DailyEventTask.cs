/*
 * Carries two task queries keyed by uin and one reply listing tasks, each built on MsgHead's
 * header and tail packing. Each request sets its own protocol_id in its constructor, so the two
 * differ only by message type. The reply sends its tasks as a uint count followed by four fields
 * per task, and getData rebuilds the list in that same order.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.CompilerServices;

namespace FishStructs
{
    public class QueryLivenessTaskInfoRequest : MsgHead
    {
        /// <summary>
        /// Fixes protocol_id to the liveness-task query type; uin is the only body field.
        /// </summary>
        public QueryLivenessTaskInfoRequest() { protocol_id = (uint)MsgType.QUERY_LIVENESS_TASK_INFO_REQUEST; }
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

    public class QueryLivenessTaskInfoRespone : MsgHead
    {
        public QueryLivenessTaskInfoRespone() { }
        /// <summary>
        /// Building from bytes runs getData at once, so task_list is filled by the time the
        /// constructor returns.
        /// </summary>
        public QueryLivenessTaskInfoRespone(byte[] data) { getData(new ByteArray(data)); }

        public List<TaskInfo> task_list;
        /// <summary>
        /// 数据打包
        /// </summary>
        /// <param name="ba"></param>
        [MethodImpl(MethodImplOptions.NoInlining)] public override void packData(ByteArray ba)
        {
            packHeader(ba);

            // task_list must be set before packing because its Count is read. With three tasks,
            // the body is the count 3 followed by twelve fields.
            uint _task_list = (uint)task_list.Count;
            ba.write(_task_list);
            foreach (TaskInfo _c in task_list)
            {
                ba.write(_c.task_id);
                ba.write(_c.status);
                ba.write(_c.complete_value);
                ba.write(_c.remaining_time);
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

            uint _task_list = 0;
            ba.read(ref _task_list);
            // A new list replaces any earlier one, so decoding twice does not append, and a count
            // of zero yields an empty list.
            task_list = new List<TaskInfo>();
            for (uint _i1 = 0; _i1 < _task_list; ++_i1)
            {
                // Each task is a new object whose fields get a default before the ref reads.
                TaskInfo _e1 = new TaskInfo();
                _e1.task_id = 0;
                _e1.status = 0;
                _e1.complete_value = null;
                _e1.remaining_time = 0;
                ba.read(ref _e1.task_id);
                ba.read(ref _e1.status);
                ba.read(ref _e1.complete_value);
                ba.read(ref _e1.remaining_time);
                task_list.Add(_e1);
            }
        }
    }

    public class QueryTaskInfoRequest : MsgHead
    {
        /// <summary>
        /// Same body layout as the liveness request above; only the protocol_id set here differs.
        /// </summary>
        public QueryTaskInfoRequest() { protocol_id = (uint)MsgType.QUERY_TASK_INFO_REQUEST; }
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
}
