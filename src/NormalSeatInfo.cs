/*
 * On score updates for the local user, finds the current room's entry in the room list. Once the
 * balance reaches that room's higherRoomGold, it offers a fast join through the bottom-right
 * panel, at most once per seat instance.
 */
using QWData;
using ValbeRo;

public class NormalSeatInfo : BaseSeatInfo
{
    public override void showUserScore(IRoomUser user = null)
    {
        base.showUserScore(user);
        if (user == null)
            return;

        if (!user.isSelf)
            return;

        var uin = DataModule<DataGame>.instance.room.roomId;
        var roomItem = DataModule<DataRoomList>.instance.getRoomInfo(uin);
        if (SystemObjectEx.IsNullOrDestroyed(roomItem))
            return;

        // A threshold of zero or less means there is no higher room, so no prompt is offered.
        if (roomItem.higherRoomGold <= 0)
            return;

        // With a threshold of 10000, a balance of 12000 triggers the prompt, and 9999 does not.
        if (user.curBalance >= roomItem.higherRoomGold)
        {
            if (!hasShowTooMuchMoney)
            {
                hasShowTooMuchMoney = true;
                showMessage();
            }
        }
    }

    /// <summary>
    /// Stays true for the rest of this instance's life once set, so the prompt never repeats here.
    /// </summary>
    private bool hasShowTooMuchMoney = false;

    private void showMessage()
    {
        ControllerBase<GameController>.instance.rightBottomPanel.show("前往", "取消", quickGame);
    }

    private void quickGame()
    {
        MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame();
    }
}
