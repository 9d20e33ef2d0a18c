/*
 * Decodes a user-info query response from msgdata, copies vip, uin, nick, pic and signature into a
 * new UserInfo, and broadcasts that object as the recvUserInfoNotify UI event; onRecv always
 * returns true.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class RecvUserInfo : RecvmsgBase
    {
        protected override bool onRecv()
        {
            protoQueryUserInfoResponse msg = new protoQueryUserInfoResponse(msgdata);
            QWData.UserInfo _data = new QWData.UserInfo();
            _data.vip = msg.vip;
            _data.uin = msg.uin;
            _data.nick = msg.nick;
            _data.pic = msg.pic;
            _data.signature = msg.signature;

            EventSystem.sendEvent(Event_UI.recvUserInfoNotify, _data);            

            return true;
        }
    }
}
