/*
 * Applies a scene sync from the server. If the id matches the current scene, it refreshes only the
 * receive time, elapsed time and frozen state, and raises ScenePause only when the scene is
 * frozen. Otherwise it clears the scene, writes the new id and timing, marks every listed fish as
 * dead, loads that scene's config through readSceneConfig, and raises sceneChange.
 */
using QWData;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    /// <summary>
    /// 收到场景同步消息
    /// </summary>
    public class RecvSyncScene : RecvSceneInfo
    {
        public RecvSyncScene()
            : base()
        {
        }

        // ------------------------------------------------------------------------------
        // 收到消息
        // ------------------------------------------------------------------------------
        protected override bool onRecv()
        {
            FishStructs.SyncSceneRespone syncData = new FishStructs.SyncSceneRespone(msgdata);
            if (syncData == null)
            {
                return false;
            }
            Debug.Log("RecvSyncScene");
            Debug.LogWarning(string.Format("RecvSyncScene {0}:{1}:{2}", syncData.sceneId, syncData.status, syncData.usetime));

            //同场景
            if (DataModule<DataGame>.instance.scene.id == syncData.sceneId)
            {
                DataModule<DataGame>.instance.scene.recvTime = System.DateTime.Now.Ticks;
                // usetime is divided by 1000, so a value of 2500 becomes 2.5.
                DataModule<DataGame>.instance.scene.useTime = syncData.usetime / 1000f;
                // Status 0 marks the scene frozen; any other status leaves it unfrozen.
                DataModule<DataGame>.instance.scene.isFrozen = (syncData.status == 0);
                // Unfreezing in the same scene raises no event; listeners must read isFrozen
                // themselves.
                if (DataModule<DataGame>.instance.scene.isFrozen)
                    EventSystem.sendEvent(Event_GAME.ScenePause);
                return true;
            }
            // The scene is cleared before the new id, timing and dead fish are written.
            DataModule<DataGame>.instance.scene.clear();
            DataModule<DataGame>.instance.scene.recvTime = System.DateTime.Now.Ticks;
            DataModule<DataGame>.instance.scene.id = syncData.sceneId;
            DataModule<DataGame>.instance.scene.useTime = syncData.usetime / 1000f;
            DataModule<DataGame>.instance.scene.isFrozen = (syncData.status == 0);
            syncData.fishdata.ForEach((i) =>
            {
                DataModule<DataGame>.instance.scene.addDeadFish(i.fishid);
            });
            //读配置
            readSceneConfig(DataModule<DataGame>.instance.scene.id);
            // sceneChange is raised only after the config for the new id has been read.
            EventSystem.sendEvent(Event_GAME.sceneChange);
            return true;
        }
    }
}
