/*
 * Shows an explanation window whose image and text depend on an integer mode taken from the window
 * data: 0 for points and 1 for giving torpedoes. onAwake caches the controls and their starting
 * layout, and onShow raises the wait overlay and reads the mode. onStart loads the image,
 * subscribes to the present-info event and sends the request. The event handler fills the text,
 * resizes the layout to fit it and hides the overlay.
 */
using UnityEngine.UI;
using QWData;
using UnityEngine;
using ValbeRo;
using DaldaDor;

public class PointExplainWindow : WindowBase
{
    private Text _txtExplain;
    private Image _imgExplain;
    private QWButton _btnCancle;
    private QWButton _btnRecharge;

    private RectTransform _contentRectTransform;
    
    /// <summary>
    /// Captured once in onAwake as baselines; each notify derives the layout from these and not
    /// from current values, so repeated notifies never add up their shifts.
    /// </summary>
    private Vector2 _contenSizeDelta;
    private Vector2 _textSizeDelta;
    private Vector2 _imgAnchoredPosition;


    /// <summary>
    /// Assigned only when window data is non-null, so a show without data keeps the previous mode
    /// (0 at first).
    /// </summary>
    private int _type;//0 积分 1 送出导弹


    protected override void onAwake()
    {
        _txtExplain = UITools.findChild<Text>(_window, "NoticeList/Content/Explain");
        _imgExplain = UITools.findChild<Image>(_window, "NoticeList/Content/Image");

        _contentRectTransform = UITools.findChild<RectTransform>(_window, "NoticeList/Content");

        _contenSizeDelta = _contentRectTransform.sizeDelta;
        _textSizeDelta = _txtExplain.GetComponent<RectTransform>().sizeDelta;

        _imgAnchoredPosition = _imgExplain.GetComponent<RectTransform>().anchoredPosition;

        _btnCancle = UITools.findChild<QWButton>(_window, "BtnCancle");
        _btnRecharge = UITools.findChild<QWButton>(_window, "BtnRecharge");

        _btnCancle.onClickFunc = clickClose;
        _btnRecharge.onClickFunc = OnBtnRechargeClick;
    }
    
    protected override void onShow()
    {
        base.onShow();

        // The overlay stays up until UserPresentInfoNotify hides it, either on null info or after
        // the text is laid out.
        WaitWindow.instance.show(0f, false, null);

        if(null != data)
        {
            _type = (int)data;
        }
    }


    /// <summary>
    /// 物品充值说明图加载
    /// </summary>
    private void SetPointExplainImg()
    {
        string url = SettingTool.readString("CONST_POINT_EXPLAIN_URL_EX", string.Empty);

        string rul_ = DataModule<DataRule>.instance.GetUrlByRuleType(RuleType.Type_PointExplainEx);

        // The rule URL replaces the stored one only if it is non-null, starts with "http" and
        // differs; it is then saved, so a later open that gets no usable rule URL still loads it.
        // With nothing saved and no usable rule, the empty fallback is used.
        if ( rul_ != null && rul_.StartsWith("http") && !(url.Equals(rul_)))
        {
            url = rul_;
            SettingTool.save("CONST_POINT_EXPLAIN_URL_EX", url);
        }

        ImageEx.SetCdnImage(_imgExplain, url, true, true);
    }


    /// <summary>
    /// 送鱼雷说明图加载
    /// </summary>
    private void SetGiveTorpedoExplainImg()
    {
        string url = SettingTool.readString("CONST_GIVE_TORPEDO_EXPLAIN_URL", string.Empty);

        // Same scheme as the points image, but under its own settings key and rule type.
        string rul_ = DataModule<DataRule>.instance.GetUrlByRuleType(RuleType.Type_GiveTorpedoExplain);

        if (rul_ != null && rul_.StartsWith("http") && !(url.Equals(rul_)))
        {
            url = rul_;
            SettingTool.save("CONST_GIVE_TORPEDO_EXPLAIN_URL", url);
        }

        ImageEx.SetCdnImage(_imgExplain, url, true, true);
    }

    /// <summary>
    /// 充值详细说明 赠送积分详情
    /// </summary>
    protected override void onStart()
    {
        base.onStart();

        // Modes other than 0 and 1 load no image, though the request below is still sent.
        if(_type == 0)
        {
            SetPointExplainImg();
        }
        else if(_type == 1)
        {
            SetGiveTorpedoExplainImg();
        }

        // The handler is subscribed before the request goes out so that the reply reaches it.
        register((System.Enum)Event_UI.recvUserPresentInfoNotify, UserPresentInfoNotify);

        ReqUserPresentInfo info = new ReqUserPresentInfo();
        info.Request();
    }
    


    /// <summary>
    /// 充值Btn
    /// </summary>
    private void OnBtnRechargeClick()
    {
        MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoCharge();
    }
    /// <summary>
    /// 详细信息Notify
    /// </summary>
    private void UserPresentInfoNotify(int id, object param)
    {
        UserPresentInfo info = (UserPresentInfo)param;

        // Null info only hides the overlay; the text and layout keep their previous state.
        if(null == info)
        {
            WaitWindow.instance.hide();
            return;
        }

        if(_type == 0)
        {
            // When totalExp is zero, the second and fourth format arguments (today's remaining
            // times and single max point) are replaced by language string 150906.
            if(DataModule<DataUser>.instance.totalExp != 0)
            {
                _txtExplain.text = string.Format(DataModule<DataProps>.instance.ScoreDetailContent, 
                    info.leftTotalTimes, 
                    info.leftTodayTimes, 
                    info.presentDailyMaxTimes, 
                    info.presentSingleMaxPoint,
                    info.curLevelMaxPoint,
                    info.costPoint,
                    info.leftPresentPriceToday,
                    info.leftPointToday
                );
            }
            else
            {
                _txtExplain.text = string.Format(DataModule<DataProps>.instance.ScoreDetailContent, 
                    info.leftTotalTimes,
                     LanguageManager.getValue(150906), 
                     info.presentDailyMaxTimes, 
                     LanguageManager.getValue(150906),
                    info.curLevelMaxPoint,
                    info.costPoint,
                    info.leftPresentPriceToday,
                    info.leftPointToday
                 );
            }

        }
        else
        {
            // Any mode other than 0 ends up here, and this branch always puts string 150906 in
            // those two slots.
            _txtExplain.text = string.Format(DataModule<DataProps>.instance.GiveTorpedoDetailContent,
                info.leftTotalTimes,
                LanguageManager.getValue(150906),
                info.presentDailyMaxTimes,
                LanguageManager.getValue(150906),
               info.curLevelMaxPoint,
               info.costPoint,
               info.leftPresentPriceToday,
               info.leftPointToday
            );
        }

        // y is how much shorter the new text is than the original box. For example, a 300 high box
        // with a preferred height of 200 gives y = 100: the content shrinks by 100, the text box
        // becomes 200 high and the image moves up by 100. Longer text gives a negative y, which
        // grows the content and moves the image down.
        float y = _textSizeDelta.y - _txtExplain.preferredHeight;
        _contentRectTransform.sizeDelta = new Vector2(_contenSizeDelta.x, _contenSizeDelta.y - y);
        _txtExplain.GetComponent<RectTransform>().sizeDelta = new Vector2(_textSizeDelta.x, _txtExplain.preferredHeight);
        _imgExplain.GetComponent<RectTransform>().anchoredPosition = new Vector2(_imgAnchoredPosition.x, _imgAnchoredPosition.y + y);

        WaitWindow.instance.hide();
    }
}
