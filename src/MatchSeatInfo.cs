/*
 * Seat layout for match rooms: it hides the lottery widgets and the join indicator. It shows the
 * gun down and up buttons only when the room has a gun before or after the local user's current
 * gun.
 */
using QWData;

public class MatchSeatInfo : BaseSeatInfo
{
    protected override void onStart()
    {
        base.onStart();
        _Lottery.gameObject.SetActive(false);
        _LotteryCount.gameObject.SetActive(false);
        // getSelf() is used without a null check, so this assumes the local user is already in the
        // room.
        var user = DataModule<DataGame>.instance.room.getSelf();
        var subGun = DataModule<DataGame>.instance.room.getSelfPreGun(user.curGun);
        _gunSub.gameObject.SetActive(subGun != null);
        var addGun = DataModule<DataGame>.instance.room.getSelfNextGun(user.curGun);
        _gunAdd.gameObject.SetActive(addGun != null);
        _showJoinTrans.gameObject.SetActive(false);
    }

    public override void showUserCanJoin(bool flag)
    {
        base.showUserCanJoin(flag);
        // Keeps the join indicator hidden whatever flag is passed, overriding what the base call
        // set.
        _showJoinTrans.gameObject.SetActive(false);
    }
}
