/*
 * Keeps player levels in step with the server. queryUserLevel sends a level request; leaveGame
 * calls it again. onUserLevelUp updates the local player's level and experience, then applies the
 * level to the room user. It then either fetches a reward or plays the level-up effect.
 * setUserlevel writes a level onto a room user and raises a sync event.
 */
using UnityEngine;
using QWData;
using FishStructs;
using ValbeRo;
using DaldaDor;

namespace ValbeRo
{
    public class UserLevelManager : ManagerBase<UserLevelManager, IUserLevelManager>, IUserLevelManager
    {
        public UserLevelManager()
        {
        }

        public override void init()
        {
            base.init();
        }

        public void queryUserLevel()
        {
            ReqUserLevel.sendRequest();
        }

        /// <summary>
        /// Shared by every reward request; it forwards the reward value as the userLevelUp event
        /// argument.
        /// </summary>
        static RewardFunc cb = v => { EventSystem.sendEvent(Event_GAME.userLevelUp, v); };

        public void onUserLevelUp(protoUserLevelUpNotify msg)
        {
            // Level-ups of other players are ignored here.
            if (msg.uin == DataModule<DataUser>.instance.uin)//是本玩家
            {
                DataModule<DataUser>.instance.level = msg.level;
                DataModule<DataUser>.instance.exp = msg.exp;
                setUserlevel(msg.uin, msg.level);
                // A non-zero rewardId fetches the reward through cb. The effect plays directly
                // only when there is no reward.
                if (msg.rewardId != 0)
                {
                    ManagerBase<RewardManager, IRewardManager>.instance.getReward(msg.rewardId, cb);
                }
                else
                {
                    GameController.getSceneMgr().LevelUpEffectMgr.playEffect(msg.level);
                }
            }

        }

        public void setUserlevel(uint uin, uint level)
        {
            IRoomUser user = DataModule<DataGame>.instance.room.getUserByUin(uin);
            // An unknown or destroyed user gets no level and raises no sync event.
            if (!user.IsNullOrDestroyed())
            {
                user.userLevel = level;

                EventSystem.sendEvent(Event_GAME.userLevelSync, user);
            }
        }

        public override void leaveGame()
        {
            queryUserLevel();

        }

    }
}
