/*
 * Displays the rule text of the ActivityInfo passed as window data. If the text is empty, it
 * requests the rules and fills the view when the rule event arrives; otherwise it shows the text
 * at once.
 */
using QWData;
using ValbeRo;
using UnityEngine;

public class ExplainPanel : WindowBase
{
    #region Fields
    private ActivityInfo _activityInfo;

    private QWTextView _contentTxt;
    #endregion

    #region Methods
    protected override void onAwake()
    {
        _contentTxt = UITools.findChild<QWTextView>(_window, "TextView");
        // Cleared so no earlier text shows while the rules are pending.
        _contentTxt.text = null;
    }

    protected override void onStart()
    {
        base.onStart();
        if (_data.IsNullOrDestroyed())
        {
            return;
        }
        // `as` yields null for data of any other type, which the next check catches.
        _activityInfo = _data as ActivityInfo;

        if (_activityInfo.IsNullOrDestroyed())
        {
            return;
        }

        if (StringTools.IsNullOrEmpty(_activityInfo.strRule))
        {
            _activityInfo.ReqRule();
            // The handler reads strRule from the same ActivityInfo object, so the text shown is
            // whatever that object holds when the event fires.
            register(Event_UI.recvActivityRule, (id_,param_)=> {
                _contentTxt.text = _activityInfo.strRule;
            });
        } else
        {
            _contentTxt.text = _activityInfo.strRule;
        }
    }
    #endregion
}
