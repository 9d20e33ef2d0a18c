/// <summary>
/// Game main panel for match rooms: after the base start it hides the treasure, prize, recharge,
/// torpedo and match buttons and the torpedo area.
/// </summary>
public class MatchGameMainPanel : BaseGameMainPanel
{
    protected override void onStart()
    {
        base.onStart();
        isMatchMode();
    }

    private void isMatchMode()
    {
        _btnTreasure.gameObject.SetActive(false);
        _btnPrize.gameObject.SetActive(false);
        _btnRecharge.gameObject.SetActive(false);
        _btnTorpedo.gameObject.SetActive(false);
        _btnMatch.gameObject.SetActive(false);
        _torpedoTrans.gameObject.SetActive(false);
    }
}
