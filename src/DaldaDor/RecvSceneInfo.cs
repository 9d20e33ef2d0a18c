/*
 * Builds the shared scene state from a scene response. While joining in game with no
 * IdleController, the message goes to JoinGameManager instead. Otherwise makeScene resets
 * DataGame's scene, stores its id, elapsed time and receive time, records the dead fish, and loads
 * the scene and shoal configs before it raises sceneChange. readSceneConfig and readFormationList
 * write through _scene, so they depend on makeScene having set it first.
 */
using FishStructs;
using QWData;
using LanvoVex;
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace DaldaDor
{
    public class RecvSceneInfo : RecvmsgBase
    {
        /// <summary>
        /// This is set by makeScene and shared by the helper methods; it stays null until makeScene
        /// has run once.
        /// </summary>
        private ISceneInfo _scene;

        protected override bool onRecv()
        {
            SceneRespone msg = new SceneRespone(msgdata);
            Debug.LogWarning(string.Format("RecvSceneInfo {0}:{1}", msg.sceneid, msg.usetime));
            if (msg == null)
            {
                return false;
            }
            if (MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.isInGameToJoin
                && SystemObjectEx.IsNullOrDestroyed(ControllerBase<IdleController>.instance))
            {
                MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.onRecvSceneInfo(msg);
                return true;
            }
            makeScene(msg);
            return true;
        }

        public void makeScene(SceneRespone msg)
        {
            _scene = DataModule<DataGame>.instance.scene;
            // The scene is reset before any field is written, because the helpers below add to
            // this same object.
            _scene.clear();
            ISceneInfo info = _scene;
            DateTime now = DateTime.Now;
            info.recvTime = now.Ticks;
            _scene.id = msg.sceneid;
            // The time comes in milliseconds and is stored in seconds, for example 2500 becomes
            // 2.5.
            _scene.useTime = ((float)msg.usetime) / 1000f;
            // Each FishData's fishid is recorded as a dead fish.
            msg.fishdata.ForEach(new Action<FishData>(this.addDeadFish));
            // The bool result is ignored, so sceneChange is sent even when no config is found.
            readSceneConfig(_scene.id);
            EventSystem.sendEvent(Event_GAME.sceneChange, null);
        }

        protected bool readSceneConfig(uint id)
        {
            tDictScene configById = ManagerBase<DictManager, IDictManager>.instance.getConfigById<tDictScene>(tDictScene.ItemDefine.SceneID, id);
            if (configById == null)
            {
                return false;
            }
            _scene.totolTime = configById.TotalTime;
            _scene.backPic = configById.BackgroundID;
            tDictSceneShoal[] configsById = ManagerBase<DictManager, IDictManager>.instance.getConfigsById<tDictSceneShoal>(tDictSceneShoal.ItemDefine.SceneID, id);
            // Returning false here leaves the total time and background already set.
            if (configsById == null || configsById.Length == 0)
            {
                return false;
            }
            int length = configsById.Length;
            for (int num2 = 0; num2 < length; num2++)
            {
                readFormationList(configsById[num2]);
            }
            return true;
        }

        private void readFormationList(tDictSceneShoal SceneShoal)
        {
            if (SceneShoal == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(SceneShoal.Formation))
            {
                return;
            }
            // For example, a PerSpeed of 0.25 gives a duration of 4 seconds.
            float duration = 1f / SceneShoal.PerSpeed;
            // A shoal is dropped once the elapsed time passes its Delay plus duration. With a
            // Delay of 10 and a duration of 4, a useTime of 15 drops it and a useTime of 14 keeps
            // it.
            if (_scene.useTime > (SceneShoal.Delay + duration))
            {
                return;
            }
            // The parsed list is only checked for being non-empty and is not stored.
            List<int> list = SceneShoal.parseIntList(SceneShoal.Formation, ';');
            if (list == null || list.Count == 0)
            {
                return;
            }
            ShoalInfo info = new ShoalInfo();
            info.duration = duration;
            info.config = SceneShoal;
            info.setId((uint)SceneShoal.ShoalID);
            _scene.addShoal(info);
        }

        private void addDeadFish(FishData i)
        {
            _scene.addDeadFish(i.fishid);
        }
    }
}
