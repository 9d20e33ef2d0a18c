/*
 * Decodes a hall ID-info limit response from msgdata and, only when its result equals 1, reads the
 * real-name switch flag.
 */
using ValbeRo;
using FishStructs;
using UnityEngine;
using QWData;
namespace DaldaDor
{
	public class RecvAuthenticationFlag :RecvmsgBase
	{
		override protected bool onRecv()
		{
			protoHallLimitIdInfoResponse pkt = new protoHallLimitIdInfoResponse(msgdata);
			if (pkt.result == 1)
			{
				bool isShow = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.REAL_NAME);
			}

			return true;
		}
	}
}
