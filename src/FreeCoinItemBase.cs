/*
 * Base behaviour for one reward entry in the free-coin panel. Awake asks the overridable
 * ShowModule whether the entry is enabled. If it is not, Awake hides the object and skips all
 * setup; otherwise it looks up the child objects, wires the button and calls Init. Subclasses fill
 * in Init, ShowData and OnClick, and call SetText and ShowScale to show a caption and a looping
 * pulse.
 */
using System.Linq;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FreeCoinItemBase : QWMonoBehaviour
{
    private Transform _imgTrans;
    private Text _txtInfo;
    private Sequence _scaleSequence;

    private void Awake()
    {
        if (ShowModule())
        {
            _gameObject.SetActive(true);
        }
        else
        {
            _gameObject.SetActive(false);
            // Returning here leaves _imgTrans and _txtInfo unset and Init uncalled, so later code
            // relies on ShowModule staying false for this object.
            return;
        }

        _imgTrans = _transform.FindChild("scale");

        _txtInfo = _transform.FindChild<Text>("txtItemInfo",false);

        QWButton.initButton(_imgTrans, "btnIcon", OnClick, true);

        // Init runs after the child lookups so that subclass setup and early responses can already
        // use SetText.
        Init();
    }

    private void Start()
    {
        if (ShowModule())
        {
            SetText(LanguageManager.getValue(150850));
            ShowScale(false);
            ShowData();
        }
        else
        {
            SetText(string.Empty);
        }
    }

    protected virtual bool ShowModule()
    {
        return false;
    }

    public void FreshData()
    {
        if(ShowModule())
            ShowData();
    }

    public virtual void ShowData()
    {
        
    }

    protected virtual void Init()
    {

    }

    protected void SetText(string str)
    {
        _txtInfo.text = str;
    }

    protected virtual void OnClick()
    {
        
    }

    protected void ShowScale(bool scale)
    {
        if (scale)
        {
            // The null check means repeated calls to ShowScale(true) reuse the running pulse
            // instead of stacking new sequences.
            if (SystemObjectEx.IsNullOrDestroyed(_scaleSequence))
            {
                _scaleSequence = DOTween.Sequence();
                _scaleSequence.Append(_imgTrans.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.5f));
                _scaleSequence.Append(_imgTrans.DOScale(Vector3.one, 0.5f));
                // A loop count of -1 repeats forever: each loop grows to 1.1 over 0.5 s, then
                // returns to 1 over 0.5 s.
                _scaleSequence.SetLoops(-1);
            }
        }
        else
        {
            if (!SystemObjectEx.IsNullOrDestroyed(_scaleSequence))
                _scaleSequence.Pause();

            _scaleSequence = null;
            // The zero-duration tween snaps the icon back to normal size, in case the pulse was
            // paused mid-grow.
            _imgTrans.transform.DOScale(Vector3.one, 0f);
        }
    }
}
