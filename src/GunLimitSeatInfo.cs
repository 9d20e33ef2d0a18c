/*
 * Seat UI that limits gun switching through the shared DataGunLimit singleton. Only the local
 * player's seat initializes it on start. Score updates for the local user can raise a toast when a
 * new gun becomes usable, gated by canShowMessage. The add and sub buttons hand the switch to
 * DataGunLimit and show a toast with the rate when it is refused.
 */
using QWData;
using ValbeRo;

public class GunLimitSeatInfo : NormalSeatInfo
{
    protected override void onStart()
    {
        base.onStart();

        if (isSelf)
            DataGunLimit.instance.init();
    }

    public override void showUserScore(IRoomUser user = null)
    {
        base.showUserScore(user);

        if (user == null)
            return;

        if (!user.isSelf)
            return;

        if (DataGunLimit.instance.canShowMessage)
        {
            if (DataGunLimit.instance.checkNewAvailableGun())
            {
                // The flag is cleared before the toast so this branch stays silent until
                // canShowMessage is set true again.
                DataGunLimit.instance.canShowMessage = false;
                TipsManager.instance.CreateToast(LanguageManager.getValue(171208000));
            }
        }
    }

    protected override void onBtnGunAddClick()
    {
        if (!DataGunLimit.instance.changeNextGun()) showMessage();
    }

    protected override void onBtnGunSubClick()
    {
        if (!DataGunLimit.instance.changePreGun()) showMessage();
    }

    private void showMessage()
    {
        // The rate is multiplied by 100 before it is inserted, so a rate of 0.25 appears as 25.
        var colorRate = string.Format(LanguageManager.getValue(171208001), DataGunLimit.instance.rate * 100);
        TipsManager.instance.CreateToast(colorRate);
    }
}
