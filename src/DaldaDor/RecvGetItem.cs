/*
 * Decodes a notice of items gained from fish and applies each hit entry to the matching live fish.
 * Entries are skipped when the game controller, scene manager, fish manager or the fish is gone.
 * When the gaining uin is the local player's, notify also shows a toast. notify looks up the props
 * info for the item type, and if none is found it logs an error and shows nothing.
 */
using FishStructs;
using QWData;
using LanvoVex;
using ValbeRo;
using UnityEngine;
namespace DaldaDor
{
    public class RecvGetItem : RecvmsgBase
    {
        public RecvGetItem()
            : base()
        {
        }

        protected override bool onRecv()
        {
            protoFishGainItemsNotify ev = new protoFishGainItemsNotify(msgdata);
            int count = ev.hitData.Count;
            for (int num = 0; num < count; num++)
            {
                FishHitDataV1 hitdata = ev.hitData[num];
                // These checks run inside the loop, so they are made again for each entry; if the
                // controller is gone, every entry is skipped and the method still returns true.
                if (SystemObjectEx.IsNullOrDestroyed(ControllerBase<GameController>.instance))
                {
                    continue;
                }
                if (SystemObjectEx.IsNullOrDestroyed(GameController.getSceneMgr()))
                {
                    continue;
                }
                if (SystemObjectEx.IsNullOrDestroyed(GameController.getSceneMgr().FishMgr))
                {
                    continue;
                }
                IGameFish iFish = GameController.getSceneMgr().FishMgr.getFish(hitdata.fishid, false);
                if (SystemObjectEx.IsNullOrDestroyed(iFish))
                {
                    continue;
                }
                // The uint item type and count are cast to int here.
                iFish.onItemCatched(ev.uin, (int)hitdata.itemTypeId, (int)hitdata.num);
                // Other users' gains still update the fish above; only the local player's gains
                // get a toast.
                if (ev.uin == DataModule<DataUser>.instance.uin)
                {
                    notify(iFish.data.config.Name, hitdata.itemTypeId, hitdata.num);
                }
            }
            return true;
        }

        private void notify(string name, uint itemTypeId, uint num)
        {
            string format = string.Empty;
            PropsInfo propsInfoByItemTypeID = DataModule<DataProps>.instance.GetPropsInfoByItemTypeID(itemTypeId);
            if (propsInfoByItemTypeID == null)
            {
                Debug.LogError(string.Format("Hit {0} down {1} no props", name, itemTypeId));
                return;
            }
            // The localized text gets the fish name, count and props name as arguments 0, 1 and 2.
            format = string.Format(LanguageManager.getValue(10000013), name, num, propsInfoByItemTypeID.propsName);
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(format);
        }
    }
}
