/*
 * Forwards match-list, sign-up and join requests from the status classes to DaldaDor and
 * JoinGameManager, and ticks the DataMatch module once per frame from Unity's Update; notify opens
 * the match notification window.
 */
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public class MatchManager : MonoManagerBase<MatchManager, IMatchManager>,IMatchManager
    {
        public MatchManager()
        {

        }

        public void queryMatchList(MatchRoomType type)
        {
            DaldaDor.ReqMatchList.SendReq(type);
        }

        public void reqSignUp(int roomId, int sheduleId)
        {
            DaldaDor.ReqSignUp.sendReq(roomId, sheduleId);
        }

        public void reqJoinGame(MatchRoomData data)
        {
            if (data == null)
            {
                return;
            }
            // The chosen room is stored in DataMatch before joining by its room id, so it is in
            // place for the join; a null room returns early and changes nothing.
            DataModule<DataMatch>.instance.curMatchRoomData = data;
            MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.joinGame((uint)data.roomId);
        }

        public void notify()
        {
            WindowManager.GlobalCreateWindow<MatchNotifyWindow>(true, true, true);
        }

        private void Update()
        {
            DataModule<DataMatch>.instance.onUpdate();
        }
    }
}
