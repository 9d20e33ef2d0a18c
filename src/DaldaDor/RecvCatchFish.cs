/*
 * Applies a catch-fish result. It decodes HitFishRespone, adjusts the score for the local user,
 * and credits the catcher's balance and seat display. It then marks each caught fish dead in the
 * scene and triggers that fish's catch effect, and finally plays a coin-column effect. The gun
 * config's level for gunid sets the effect level passed to every fish and to the coin column.
 * Controller and scene-manager lookups are repeated for each fish and after the loop, so a
 * torn-down scene skips the effects but the handler still returns true.
 */
using FishStructs;
using QWData;
using LanvoVex;
using ValbeRo;
using UnityEngine;

namespace DaldaDor
{
    public class RecvCatchFish : RecvmsgBase
    {
        public RecvCatchFish()
            : base()
        {

        }

        protected override bool onRecv()
        {
            var result = new HitFishRespone(msgdata);
            // The adjusted score overwrites result.score, so the balance update, the display and
            // the coin column all use the adjusted value.
            result.score = getScore(result.score, result.uin);
            ShowUserScore(result.uin, result.score);

            // The level stays 1 when the gun id has no config entry.
            int bulletLv = 1;
            var dataGun = ManagerBase<DictManager, IDictManager>.instance.getConfigById<LanvoVex.tDictGun>(LanvoVex.tDictGun.ItemDefine.Gun_ID, result.gunid);
            if (null != dataGun)
            {
                bulletLv = dataGun.Gun_level;
            }

            var scene = DataModule<DataGame>.instance.scene;
            int fishCount = result.fishdata.Count;
            for (int i = 0; i < fishCount; i++)
            {
                // Dead-marking happens before the controller checks, so the scene records the fish
                // even when its visual object can't be found.
                if (!SystemObjectEx.IsNullOrDestroyed(scene))
                    scene.addDeadFish(result.fishdata[i].fishid);

                var fishData = result.fishdata[i];
                if (SystemObjectEx.IsNullOrDestroyed(ControllerBase<GameController>.instance))
                    continue;
                if (SystemObjectEx.IsNullOrDestroyed(GameController.getSceneMgr()))
                    continue;
                if (SystemObjectEx.IsNullOrDestroyed(GameController.getSceneMgr().FishMgr))
                    continue;

                IGameFish theFish = GameController.getSceneMgr().FishMgr.getFish(fishData.fishid, false);
                if (SystemObjectEx.IsNullOrDestroyed(theFish))
                    continue;

                // Fullscreen fish are credited with the whole message score, and every other fish
                // with its own per-fish score.
                if (theFish.fishType == FishType.Fullscreen)
                    theFish.onCatch(result.uin, getScore(result.score, result.uin), bulletLv);
                else
                    theFish.onCatch(result.uin, getScore(fishData.score, result.uin), bulletLv);
            }

            if (SystemObjectEx.IsNullOrDestroyed(ControllerBase<GameController>.instance))
                return true;

            if (SystemObjectEx.IsNullOrDestroyed(GameController.getSceneMgr()))
                return true;

            if (!SystemObjectEx.IsNullOrDestroyed(GameController.getSceneMgr().CoinColumnMgr))
                GameController.getSceneMgr().CoinColumnMgr.playEffect(result.uin, (int)result.score, bulletLv);

            return true;
        }

        /// <summary>
        /// Returns false when the uin is not in the room or the controller is gone. A missing seat
        /// still returns true, and onRecv ignores the result.
        /// </summary>
        bool ShowUserScore(uint uin, uint score)
        {
            var room = DataModule<DataGame>.instance.room;
            IRoomUser user = room.getUserByUin(uin);
            if (null == user)
            {
                return false;
            }

            // In match rooms the balance is left unchanged, but the seat still refreshes its score
            // display.
            if (!room.isMatch)
                user.addBalance(score);		//add score if got fish

            if (null == ControllerBase<GameController>.instance)
                return false;

            ISeatInfo theSeat = GameController.getUserSeat(uin);
            if (SystemObjectEx.IsNullOrDestroyed(theSeat))
                return true;

            theSeat.showUserScore(user);
            return true;
        }

        /// <summary>
        /// Only the local user's score passes through the anti-addiction profit calculation,
        /// widened to long and cast back to uint. Other players' scores come back unchanged.
        /// </summary>
        uint getScore(uint score, uint uin)
        {
            if (uin == DataModule<DataUser>.instance.uin)
            {
                score = (uint)MonoManagerBase<AntiAddictionManager, IAntiAddictionManager>.instance.CaculateAntiAddictionProfit((long)score);
            }
            return score;
        }
    }
}
