/*
 * Handles a leave-room response. If the uin is another user's, it raises userLeave and removes
 * them from the room data. For the local player, the next step depends on JoinGameManager's
 * isInGameToJoin: if it is false, the game is marked as quit and the next scene is loaded; if it
 * is true, the loading scene is loaded and leaveGame runs.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System;
using UnityEngine;
namespace DaldaDor
{
    public class RecvQuitRoom : RecvmsgBase
    {
        public RecvQuitRoom()
            : base()
        {
        }

        protected override bool onRecv()
        {
            OutGameRespone ev = new OutGameRespone(msgdata);
            DateTime time = DateTime.Now;
            Debug.Log(time.ToString("yyyy-MM-dd HH:mm:ss") + "++++++++++++++++++++++++++++++收到离开房间协议 uin:" + ev.uin);
            if (ev.uin != DataModule<DataUser>.instance.uin)
            {
                // The event goes out before room.userLeave runs, so its handlers see the room data
                // as it was before that call.
                EventSystem.sendEvent(Event_GAME.userLeave, ev.uin);
                DataModule<DataGame>.instance.room.userLeave(ev.uin);
                return true;
            }
            if (!MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.isInGameToJoin)
            {
                DataModule<DataGame>.instance.isQuit = true;
                SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.goNextScene();
            }
            else
            {
                SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.loadScene(SCENE.LOADING);
                DataModule<DataGame>.instance.leaveGame();
            }
            return true;
        }
    }
}
