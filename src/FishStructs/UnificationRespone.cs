/*
 * A minimal message whose body is a single UInt32 flag, defaulting to 0, written after the header
 * and read back by getData.
 */
using UnityEngine;
using System;

namespace FishStructs
{
	public class UnificationRespone : MsgHead
	{
		public UInt32 flag=0;
		public override void packData(ByteArray ba)
		{
			packHeader(ba);
			ba.write(flag);
			packTail(ba);
		}
		
		public override void getData(ByteArray ba)
		{
			getHeader(ba);
			ba.read(out flag);
		}
	}
}
