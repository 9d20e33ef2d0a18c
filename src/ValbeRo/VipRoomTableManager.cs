/*
 * Manager that requests the VIP room list, relays its arrival as a UI event and reopens the VIP
 * room table window on return to the hall after a VIP game.
 */
using UnityEngine;
using QWData;
using DaldaDor;

namespace ValbeRo
{
    public class VipRoomTableManager : MonoManagerBase<VipRoomTableManager, IVipRoomTableManager>, IVipRoomTableManager
    {
        /// <summary>
        /// Set by enterGame, read by enterHall, cleared by onLogout; enterHall does not clear it,
        /// so each hall entry reopens the window until the next game or logout.
        /// </summary>
        private bool _showVipPanel;

        public VipRoomTableManager()
        {

        }

        public void ReqVipRoomList()
        {
            ReqmsgBase.getNewItem<ReqVipRoomTable>().req();
        }

        public void OnRecvVipRoomTable()
        {
            EventSystem.sendEvent(Event_UI.RecvVipRoomVipInfoNotify);
        }

        public override void enterHall()
        {
            base.enterHall();

            if (_showVipPanel)
            {
                WindowManager.CreateWindow<VipRoomTableWindow>();
            }
        }

        public override void onLogout()
        {
            _showVipPanel = false;
        }

        public override void enterGame()
        {
            base.enterGame();

            
            _showVipPanel = (DataGame.instance.room.roomType == RoomType.Vip);
        }
    }
}
