/*
 * Decodes an ID-info query response and stores its number, name and status in DataRealName. It
 * then raises OnRecvAuthenticationStatus after the store's own change event.
 */
using ValbeRo;
using FishStructs;
using UnityEngine;
using QWData;
/// <summary>
/// 认证状态
/// </summary>
public class RecvIdentificationStatus : ValbeRo.RecvmsgBase
{
    override protected bool onRecv()
    {
        protoHallQueryIdInfoResponse pkt = new protoHallQueryIdInfoResponse(msgdata);
		DataRealName.instance.addData(pkt.idNo, pkt.name, (int)pkt.status);
		EventSystem.sendEvent(Event_UI.OnRecvAuthenticationStatus);
        return true;
    }
}
