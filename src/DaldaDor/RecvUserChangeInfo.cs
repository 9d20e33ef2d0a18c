/*
 * Copies gun id, score and coin from a player-info change message onto the matching room user. It
 * raises userChgGun when the gun id changed and userChgBalance when score or coin changed.
 */
using FishStructs;
using QWData;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class RecvUserChangeInfo : RecvmsgBase
    {
        public RecvUserChangeInfo()
            : base()
        {
        }

        protected override bool onRecv()
        {
            PlayerInfoChangeRespone respone = new PlayerInfoChangeRespone(msgdata);
            IRoomUser user = DataModule<DataGame>.instance.room.getUserByUin(respone.uin);
            if (user == null)
            {
                return false;
            }

            // Both flags are computed before the fields are overwritten; comparing afterwards
            // would always find the values equal.
            bool changeGun = (user.gunid != respone.gunid);
            bool changeBullet = (user.score != respone.score) || (user.coin != respone.bullet);
            user.gunid = respone.gunid;
            user.score = respone.score;
            // The message's bullet value is stored as the user's coin.
            user.coin = respone.bullet;

            if (changeGun)
            {
                EventSystem.sendEvent(Event_GAME.userChgGun, respone.uin);
            }
            if (changeBullet)
            {
                EventSystem.sendEvent(Event_GAME.userChgBalance, respone.uin);
            }

            return false;
        }
    }
}
