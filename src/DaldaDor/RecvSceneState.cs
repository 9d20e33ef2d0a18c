/*
 * Pauses or resumes the current scene from a state response; a response for another scene id
 * returns false. A nonzero state unfreezes the scene, resets useTime from milliseconds and
 * recvTime to now, then raises SceneResume. A zero state freezes the scene and raises ScenePause
 * without changing the time.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System;
using UnityEngine;
namespace DaldaDor
{
    public class RecvSceneState : RecvmsgBase
    {
        public RecvSceneState()
            : base()
        {
        }

        protected override bool onRecv()
        {
            SceneStateRespone respone = new SceneStateRespone(msgdata);
            ISceneInfo info = DataModule<DataGame>.instance.scene;
            if (respone.sceneid != info.id)
            {
                return false;
            }
            if (respone.state != 0)
            {
                Debug.LogWarning(string.Format("RecvSceneState {0}:{1}", respone.state, respone.usetime));
                info.isFrozen = false;
                // For example, a usetime of 30000 milliseconds becomes 30 seconds.
                info.useTime = ((float)respone.usetime) / 1000f;
                DateTime now = DateTime.Now;
                info.recvTime = now.Ticks;
                EventSystem.sendEvent(Event_GAME.SceneResume, null);
            }
            else
            {
                info.isFrozen = true;
                Debug.LogWarning(string.Format("RecvSceneState {0}:{1}", respone.state, info.runTime));
                EventSystem.sendEvent(Event_GAME.ScenePause, null);
            }
            return true;
        }
    }
}
