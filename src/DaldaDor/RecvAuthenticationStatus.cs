/*
 * Handles the reply to a submitted identity record by casting the packet's result code to a
 * private enum and mapping it to a localized notice. Only code 0 also raises the hall event
 * recvAuthenticationStatus, passing the raw code along. Codes 1 to 3 show text only, and any other
 * code does nothing at all.
 */
using ValbeRo;
using UnityEngine;
using FishStructs;
namespace DaldaDor
{
	public class RecvAuthenticationStatus : RecvmsgBase
	{
        private enum ErrCode
        {
            Succuss = 0,                    //成功
            Exist = 1,                      //已认证
            idCardFormatErr = 2,            //身份证格式错误
            nameFormatErr = 3,              //姓名格式错误
        }
		override protected bool onRecv()
		{			
			protoHallSubmitIdInfoResponse pkt = new protoHallSubmitIdInfoResponse(msgdata);
            errCode(pkt.result);
			return true;
		}

        private void errCode(uint errCode)
        {
            // The cast has no range check, so a code such as 7 becomes an unnamed enum value and
            // falls to default, which shows nothing.
            ErrCode eCode = (ErrCode)errCode;
            switch (eCode)
            {
                case ErrCode.Succuss:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150027));
                    EventSystem.sendEvent(Event_Hall.recvAuthenticationStatus, errCode);
                    break;
                case ErrCode.Exist:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150028));
                    break;
                case ErrCode.idCardFormatErr:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150029));
                    break;
                case ErrCode.nameFormatErr:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150031));
                    break;
                default:
                    break;
            }
        }
	}
}
