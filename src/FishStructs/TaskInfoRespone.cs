/*
 * Carries a list of task entries, each with task_id, status, complete_value and remaining_time,
 * prefixed on the wire by a UInt32 count. The byte[] constructor decodes a received buffer
 * immediately through getData.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace FishStructs
{
	public class TaskInfoRespone : MsgHead
	{
		public TaskInfoRespone() { }
		public TaskInfoRespone(byte[] data) { getData(new ByteArray(data)); }

		public List<TaskInfo> task_list;
		
		public override void packData(ByteArray ba)
		{
			UInt32 task_list_Count = 0;
			if( task_list != null )
			{
				task_list_Count = (UInt32)task_list.Count;
			}
			packHeader(ba);
			// The count is written first so getData can size its loop. With three tasks, the body
			// is the count 3 followed by three groups of four fields.
			ba.write(task_list_Count);
			foreach( TaskInfo item in task_list )
			{
				ba.write(item.task_id);
				ba.write(item.status);
				ba.write(item.complete_value);
				ba.write(item.remaining_time);
			}
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			task_list = new List<TaskInfo>();
			UInt32 task_list_Count = 0;
			UInt32 index_task_list;
			ba.read(out task_list_Count);
			for(index_task_list = 0; index_task_list < task_list_Count; index_task_list++)
			{
				TaskInfo task_list_item = new TaskInfo();
				ba.read(out task_list_item.task_id);
				ba.read(out task_list_item.status);
				ba.read(out task_list_item.complete_value);
				ba.read(out task_list_item.remaining_time);
				task_list.Add(task_list_item);
			}
		}
	}
}
