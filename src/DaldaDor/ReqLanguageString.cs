/*
 * Sends a language string request to the game server, tagged with the current user's uin. The
 * reply returns through RecvLanguageString and LanguageManager's recvLanguageString handler.
 */
using System;

using Enum = System.Enum;

using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqLanguageString : ReqmsgBase
    {
        FishStructs.protoLanguageRequest _msg = new FishStructs.protoLanguageRequest();

        void sendRequest(uint languageId)
        {
            _msg.uin = DataModule<DataUser>.instance.uin;
            _msg.languageId = languageId;
            send(_msg, SEVER_TYPE.GAME_SERVER);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void sendReq(uint languageId)
        {
            // Each call builds a fresh instance, so the _msg field is never shared between
            // requests.
            ReqLanguageString rsplogOut = new ReqLanguageString();
            rsplogOut.sendRequest(languageId);
        }
    }
}
