/*
 * Applies a worn-items notification to users in the room. For each entry it looks up the user by
 * uin and sets the gun skin from the first listed item, or clears it when the item list is absent
 * or empty. When the entry is the local player's, it also updates the equipped barbette type. It
 * then records the skin in the room and raises userChgGun with that entry's uin.
 */
using QWData;
using ValbeRo;
using UnityEngine;

// 同步炮管样式
namespace DaldaDor
{
    public class RecvSyncBarbette : RecvmsgBase
    {
        public RecvSyncBarbette()
            : base()
        {
        }

        protected override bool onRecv()
        {
            FishStructs.protoWearedItemsNotify protoSync = new FishStructs.protoWearedItemsNotify(msgdata);
            foreach (var v in protoSync.itemList)
            {
                IRoomUser user = DataModule<DataGame>.instance.room.getUserByUin(v.uin);
                // Entries whose uin has no live room user are skipped, so nothing is recorded or
                // sent for them.
                if (user.IsNullOrDestroyed())
                {
                    continue;
                }

                if (!v.itemList.IsNullOrDestroyed() && v.itemList.Count > 0)
                {
                    // Only the first item in the list is used; TYPE_UNKNOWN is passed as the
                    // fallback value.
                    PropsType atteche = GlobalTool.getEnumValue<PropsType>((int)v.itemList[0], PropsType.TYPE_UNKNOWN);
                    user.gunSkinType = DataModule<DataProps>.instance.GetBarbetteGunID(atteche);
                    if (DataModule<DataUser>.instance.uin == user.uin)
                    {
                        DataModule<DataProps>.instance.EquipBarbetteType = atteche;
                    }
                }
                else
                {
                    user.gunSkinType = SeatGunSkinType.None;
                    if (DataModule<DataUser>.instance.uin == user.uin)
                    {
                        DataModule<DataProps>.instance.EquipBarbetteType = PropsType.TYPE_UNKNOWN;
                    }
                }

                // Runs for both the set and the cleared case, so the room's record always matches
                // user.gunSkinType.
                DataModule<DataGame>.instance.room.AddUserEquip(user.uin, user.gunSkinType);
                EventSystem.sendEvent(Event_GAME.userChgGun, v.uin);
            }
            return true;
        }
    }
}
