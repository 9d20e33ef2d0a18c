/*
 * Turns the server's reply to a room-entry request into either a filled local room or a dialog
 * explaining why entry was refused. onRecv decodes msgdata into an IntoGameRespone and records
 * whether the target is the high room. It then branches on intoroom_flag: any value but 1 goes to
 * ShowNotify, and 1 goes either to JoinGameManager or to makeRoom followed by a scene change.
 * makeRoom writes into the shared DataGame room and relies on getuser to turn each wire record
 * into a RoomUser. Every successful entry ends by resetting the current VIP room and registering
 * it again when the room id is in the VIP table.
 */
using FishStructs;
using QWData;
using UnityEngine;
using ValbeRo;
using System.Runtime.CompilerServices;

namespace DaldaDor
{
    public class RecvEnterRoom : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public RecvEnterRoom() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            IntoGameRespone msg = new IntoGameRespone(msgdata);
            // The high-room flag is written before the success check, so it reflects the requested
            // room even when entry is refused.
            DataModule<DataRoomTable>.instance.IsEnterHighRoom = msg.room_id == DataModule<DataRoomTable>.instance.HighRoomID;

            // Only 1 means the player entered. Every other flag, including values with no
            // ErrorType member, goes to ShowNotify and returns false without touching room data.
            if (msg.intoroom_flag != 1)
            {
                ShowNotify(msg);
                return false;
            }

            // When the join was started from inside a game and no LoadingController instance is
            // alive, JoinGameManager takes the reply itself. Otherwise the room is built here and
            // the main controller moves on to the next scene.
            if (MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.isInGameToJoin && SystemObjectEx.IsNullOrDestroyed(ControllerBase<LoadingController>.instance))
            {
                MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.onRecvRoomInfo(msg);
            }
            else
            {
                makeRoom(msg);
                SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.goNextScene();
            }

            // The current VIP room is cleared on every successful entry, so entering a room that
            // is not in the VIP table leaves no earlier VIP room recorded. A room that is in the
            // table is registered with the lefttime from the reply.
            DataModule<DataVipRoomTable>.instance.curVipRoom.Clear();
            VipRoomtableCellInfo vipRoomInfo = DataModule<DataVipRoomTable>.instance.GetRoomInfo(msg.room_id);
            if (!SystemObjectEx.IsNullOrDestroyed(vipRoomInfo))
            {
                DataModule<DataVipRoomTable>.instance.JoinRoom(msg.room_id, msg.lefttime);
            }
            return true;
        }

        /// <summary>
        /// Builds the dialog for a refused entry. The flag is cast to ErrorType and each case takes
        /// its text from LanguageManager. Two-button dialogs set Cancel and OK before showNotify
        /// opens them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowNotify(IntoGameRespone msg)
        {
            VipRoomtableCellInfo vipRoomInfo = null;

            switch ((ErrorType)msg.intoroom_flag)
            {
                case ErrorType.VipLimit:
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), GoPay);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127003), string.Empty, false, true);
                    break;
                case ErrorType.CoinLimit:
                    vipRoomInfo = DataModule<DataVipRoomTable>.instance.GetRoomInfo(msg.room_id);
                    // Without a VIP table entry, the only limit known is the reply's maxscore,
                    // which is formatted with TypeFloatW.
                    if (SystemObjectEx.IsNullOrDestroyed(vipRoomInfo))
                    {
                        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), GoPay);
                        MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(171030000), GlobalTool.formateMoney(msg.maxscore, GlobalTool.FormateMoneyType.TypeFloatW)), string.Empty, false, true);
                        break;
                    }

                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), GoPay);
                    // The two VIP thresholds are checked from the lower one up. For example, with
                    // minCoin 1000 and GetLimtCoin() 5000, a balance of 800 picks the first
                    // message, 3000 picks the second, and 6000 picks the message formatted with
                    // 5000.
                    if (DataModule<DataUser>.instance.coin < vipRoomInfo.minCoin)
                    {
                        MessageNotify.instance.showNotify(LanguageManager.getValue(180110001), string.Empty, false, true);
                    }
                    else if (DataModule<DataUser>.instance.coin < vipRoomInfo.GetLimtCoin())
                    {
                        MessageNotify.instance.showNotify(LanguageManager.getValue(180110002), string.Empty, false, true);
                    }
                    else
                    {
                        MessageNotify.instance.showNotify(string.Format(LanguageManager.getValue(171030000), GlobalTool.formateMoney(vipRoomInfo.GetLimtCoin(), GlobalTool.FormateMoneyType.TypeFloatW)), string.Empty, false, true);
                    }
                    break;
                case ErrorType.RoomUnOpen:
                    MessageNotify.instance.showMessageNotify(string.Format(LanguageManager.getValue(171127017), new object[0]), null);
                    break;
                case ErrorType.LevelLimit:
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    // LevelLimit and LackOfItem offer a fast join instead of payment. The lambda
                    // reads the JoinGameManager instance when the button is pressed, not when the
                    // dialog is built.
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), () => ValbeRo.MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame());
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127002), string.Empty, false, true);
                    break;
                case ErrorType.NoChance:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130366), null);
                    break;
                case ErrorType.LackOfItem:
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(150806), () => ValbeRo.MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame());
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127013), string.Empty, false, true);
                    break;
                case ErrorType.SeatDisable:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130447), () =>
                    {
                        RoomItem roomItem = DataModule<DataRoomList>.instance.getNormalItem(NORMAL_ROOMLEVEL.HIGH);
                        if (!SystemObjectEx.IsNullOrDestroyed(roomItem))
                        {
                            ReqmsgBase.getNewItem<ReqRoomTable>().req(roomItem.id);
                        }
                    });
                    break;
                case ErrorType.DiamondLimit:
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(171020100), GoPay);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171127011), string.Empty, false, true);
                    break;
                case ErrorType.TooManyCoin:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(180228001), null);
                    break;
                case ErrorType.LackOfTicket:
                    MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171127014), null);
                    break;
                // No ErrorType member has the value -3. It falls through with every unlisted flag,
                // which shows no dialog and only hides the wait window.
                case (ErrorType)(-3):
                default:
                    WaitWindow.instance.hide();
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void makeRoom(IntoGameRespone msg)
        {
            IRoomInfo room = DataModule<DataGame>.instance.room;
            room.roomId = msg.room_id;
            // The count is read once before the loop. Null records make getuser return null and
            // are skipped, so four records with one null add three users.
            int count = msg.userdata.Count;
            for (int i = 0; i < count; i++)
            {
                RoomUser roomUser = getuser(msg.userdata[i]);
                if (roomUser != null)
                {
                    room.addUser(roomUser);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GoPay()
        {
            ValbeRo.MonoManagerBase<ValbeRo.PaymentManger, ValbeRo.IPaymentManger>.instance.GoCharge();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private RoomUser getuser(GameUserData userData)
        {
            if (userData == null)
            {
                return null;
            }

            RoomUser roomUser = new RoomUser();
            roomUser.uin = userData.uin;
            roomUser.name = userData.name;
            roomUser.seat = GlobalTool.getEnumValue<UserSeat>((int)userData.seatid, UserSeat.Unknow);
            roomUser.coin = userData.bullet;
            roomUser.score = userData.score;
            roomUser.gunid = userData.gunid;

            // Only the local player's record, matched by uin, gets level, VIP level, gun type and
            // gun skin from local data. Other players keep RoomUser's defaults for those fields.
            if (userData.uin == DataModule<DataUser>.instance.uin)
            {
                roomUser.userLevel = DataModule<DataUser>.instance.level;
                roomUser.vipLevel = DataModule<DataUser>.instance.vipLevel;
                roomUser.gunType = GlobalTool.getEnumValue<SeatGunType>(userData.gunid, SeatGunType.Normal);
                roomUser.gunSkinType = DataModule<DataProps>.instance.GetSelfSeatGunSkinType();
            }

            return roomUser;
        }

        /// <summary>
        /// Values of intoroom_flag. 1 is success and each negative value selects a case in
        /// ShowNotify.
        /// </summary>
        public enum ErrorType
        {
            Succ = 1,
            CoinLimit = -1,
            NoChance = -2,
            SeatDisable = -4,
            DiamondLimit = -5,
            LackOfTicket = -6,
            LevelLimit = -7,
            VipLimit = -8,
            RoomUnOpen = -9,
            LackOfItem = -10,
            TooManyCoin = -11,
        }
    }
}
