/*
 * Mall service that wraps buy and pay-limit requests in fresh message objects. It also reports the
 * player's coin from either the room or the user data, depending on where the player is.
 */
using UnityEngine;
using ValbeRo;
using DaldaDor;

namespace ValbeRo
{
    public class MallManager : MonoManagerBase<MallManager,IMallManager>, IMallManager
    {
        /// <summary>
        /// The flag starts false, so getSyncCoin reads the DataUser coin until enterGame is called.
        /// enterHall and enterGame switch the flag after their base calls.
        /// </summary>
        bool isInGame = false;

        public void ReqBuyItem(uint itemId)
        {
            var msg = new ReqBuyItem();
            msg.Request(itemId);
        }

        public void ReqIPayLimit()
        {
            var msg = new ReqIPayLimit();
            msg.Request();
        }

        public uint getSyncCoin()
		{
            if (isInGame)
                return QWData.DataModule<QWData.DataGame>.instance.room.getSelf().coin;
            else
                return QWData.DataModule<QWData.DataUser>.instance.coin;
		}

        public override void enterHall()
        {
            base.enterHall();
            isInGame = false;
        }

        public override void enterGame()
        {
            base.enterGame();
            isInGame = true;
        }
    }    
}
