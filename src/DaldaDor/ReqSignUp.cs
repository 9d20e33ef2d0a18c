/*
 * Sends a sign-up request for one scheduled room to the game server, attaching the current user's
 * uin from the user data module.
 */
namespace DaldaDor
{
    using ValbeRo;
    using FishStructs;

    public class ReqSignUp : ValbeRo.ReqmsgBase
    {
        private protoChallengeSignUpRequest _msg = new protoChallengeSignUpRequest();

        private void sendRequest(int roomId, int sheduleId)
        {
            // The id pair is cast to unsigned and should match a room and schedule from the list
            // response.
            _msg.roomId = (uint)roomId;
            _msg.scheduleId = (uint)sheduleId;
            _msg.uin = QWData.DataModule<QWData.DataUser>.instance.uin;

            this.send(_msg, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq(int roomId,int sheduleId)
        {
            ReqSignUp msgReq = new ReqSignUp();
            msgReq.sendRequest(roomId, sheduleId);
        }
    }
}
