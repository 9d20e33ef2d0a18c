/*
 * Shows an activity's rule text in a scroll view and opens the auction window from a button. Awake
 * subscribes to the rule-received event before Start runs, so Start can either show the cached
 * rule or request it, and a reply that arrives later still fills the text.
 */
using UnityEngine;

using ValbeRo;
using QWData;

public class ActivityAuctionPanel : ActivityPanelBase {

    private QWButton button;
    private QWTextView textView;

    private void Awake()
    {
        if (button == null)
        {
            button = UITools.findChild<QWButton>(_transform, "BtnPanicbuying", false);
        }
        button.onClickFunc = onButtonClick;

        if (textView == null)
        {
            textView = UITools.findChild<QWTextView>(_transform, "Scroll View", false);
        }

        register(Event_UI.recvActivityRule, onRecvActivityRule);
    }
    void Start () {
        if (StringTools.IsNullOrEmpty(activityInfo.strRule))
        {
            activityInfo.ReqRule();
        }
        else
        {
            textView.text = activityInfo.strRule;
        }
    }

    private void onRecvActivityRule(int id, object param)
    {
        // The event parameter is unboxed as uint, so it must be sent as exactly that type; replies
        // for any other activity id are ignored.
        uint tmpId = (uint)param;
        if(activityInfo != null)
        {
            if(activityInfo.id == tmpId)
            {
                textView.text = activityInfo.strRule;
            }
        }
    }

    private void onButtonClick()
    {
        WindowManager.CreateWindow<AuctionWindow>(false, true, true, null);
    }
}
