/*
 * Serializes and parses a message carrying a list of task records. packData writes the header, a
 * task count, each task's four fields and then the tail. getData reads the header, the count and
 * that many tasks back in the same field order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FishStructs
{
	public class EventTaskInfoRespone : MsgHead
	{
	    public List<TaskInfo> task_list = new List<TaskInfo>();
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override void packData(ByteArray ba)
		{
			while (true)
	        {
	            packHeader(ba);
	            // The count goes first so the reader knows how many four-field records follow;
	            // with two tasks, the body is the count 2 followed by eight values.
	            uint size = (uint) this.task_list.Count;
	            ba.write(size);
	            using (List<TaskInfo>.Enumerator enumerator = this.task_list.GetEnumerator())
	            {
	                while (enumerator.MoveNext())
	                {
	                    TaskInfo item = enumerator.Current;
	                    ba.write(item.task_id);
	                    ba.write(item.status);
	                    ba.write(item.complete_value);
	                    ba.write(item.remaining_time);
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
	                TaskInfo item = new TaskInfo();
	                ba.read(ref item.task_id);
	                ba.read(ref item.status);
	                ba.read(ref item.complete_value);
	                ba.read(ref item.remaining_time);
	                // Items are appended to whatever task_list already holds, so parsing into a
	                // used instance keeps its old entries.
	                this.task_list.Add(item);
	            }
	            break;
	        }
        }
    }
}
