/*
 * Shows the popup that lists the sign-in, consecutive and cumulative rewards just earned. The
 * owning sign-in window adds this component on demand and calls show with the reward data. Awake
 * caches the text and button references under the child "Window", and the confirm button hides
 * that child again. Each displayed amount is scaled by the VIP sign-in bonus and the month-card
 * rate, and a gold effect plays.
 */
using UnityEngine;
using ValbeRo;
using QWData;

public class SignInAwardPanel : MonoBehaviour
{
    private GameObject _goWindow;
    private QWText _signInReward;
    private QWText _serialReward;
    private QWText _totalReward;
    private QWButton _btnConfirm;

    private SignInReward _info = null;

    void Awake()
    {
        _goWindow = transform.FindChild("Window").gameObject;
        _signInReward = _goWindow.transform.FindChild<QWText>("SignInReward/Reward");
        _serialReward = _goWindow.transform.FindChild<QWText>("SerialReward/Reward");
        _totalReward = _goWindow.transform.FindChild<QWText>("TotalReward/Reward");

        _btnConfirm = _goWindow.transform.FindChild<QWButton>("BtnConfirm");
        _btnConfirm.onClickFunc = closeWindow;
    }

    /// <summary>
    /// When isShow is true, info must be non-null, because RefreshRewardTxt reads its fields right
    /// away.
    /// </summary>
    public void show(bool isShow, SignInReward info = null)
    {
        _goWindow.SetActive(isShow);
        if (isShow)
        {
            _info = info;
            RefreshRewardTxt();
        }
    }

    void RefreshRewardTxt()
    {
        float plusPercent = DataVip.instance.GetVipSignInPlus();
        // Each line is the base gold reward times the VIP factor times the month-card rate, so a
        // base of 100 with 1.2 and 1 would show "120".
        _signInReward.text = (DataSignIn.instance.GetGoldReward(_info.signInReward, true) * plusPercent * DataMonthCard.instance.MonthCardSignRate).ToString();
        _serialReward.text = (DataSignIn.instance.GetGoldReward(_info.contiReward, true) * plusPercent * DataMonthCard.instance.MonthCardSignRate).ToString();
        _totalReward.text = (DataSignIn.instance.GetGoldReward(_info.totalReward, true) * plusPercent * DataMonthCard.instance.MonthCardSignRate).ToString();
        CoinEffectManager.instance.PlayGold(4);
    }

    void closeWindow()
    {
        // Only the window child is hidden, so the component and the last reward data stay in place
        // for the next show.
        show(false);
    }
}
