/*
 * Scrolls received broadcast messages across a masked strip one at a time, but only when the
 * TRUMPET switch is on. Strings from the recvTrumpetBroad event are queued in DataTrumpet, and
 * Broadcast takes the next one only while no scroll is running. Play places a pooled item at the
 * mask's right edge and tweens it past the left edge. When the tween completes, it clears the
 * playing flag and pulls the next message, so the queue drains in order.
 */
using QWData;
using ValbeRo;
using UnityEngine;
using DG.Tweening;
using DaldaDor;
using UnityEngine.UI;

public class TrumpetController : QWMonoBehaviour
{
    GameObject _goBg;
    RectTransform _mask;
    QWButton _btnTrumpet;
    /// <summary>
    /// True from the start of a tween until OnMoveComplete. It makes Broadcast return early, so
    /// scrolls never overlap.
    /// </summary>
    bool _bPlaying = false;
    bool _bEnableTrumpet = false;

    void Awake()
    {
        _goBg = _transform.Find("Bg").gameObject;
        _mask = UITools.findChild<RectTransform>(_transform, "Mask");
        _btnTrumpet = UITools.findChild<QWButton>(_transform, "BtnTrumpet");
        _btnTrumpet.onClickFunc = OnBtnTrumpetClick;
        _bEnableTrumpet = DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.TRUMPET);

        _goBg.SetActive(_bEnableTrumpet);
        _mask.gameObject.SetActive(_bEnableTrumpet);
        _btnTrumpet.gameObject.SetActive(_bEnableTrumpet);

        register(Event_Commen.recvTrumpetBroad, TrumpetBroadResponse);
    }

    void Start()
    {
        if (_bEnableTrumpet)
        {
            Broadcast();
        }
    }

    private void Broadcast()
    {
        object strMsg = null;
        string strMsg1;

        if (_bPlaying)
        {
            return;
        }

        // The queue holds plain objects, so the dequeued value is cast back to string. An empty
        // string is discarded without starting a scroll, and the remaining queue then waits for
        // the next recvTrumpetBroad event.
        if (DataModule<DataTrumpet>.instance.MsgQueue.Count > 0)
        {
            strMsg = DataModule<DataTrumpet>.instance.MsgQueue.Dequeue();
        }

        if (strMsg != null)
        {
            strMsg1 = (string)strMsg;

            if (!StringTools.IsNullOrEmpty(strMsg1))
            {
                Play(strMsg1);
            }
        }
    }    

    void OnBtnTrumpetClick()
    {
        WindowManager.CreateWindow<TrumpetWindow>();
    }
    
    void Play(string strMsg)
    {
        Vector3 v;

        if (!StringTools.IsNullOrEmpty(strMsg))
        {
            Vector2 mask_size = _mask.sizeDelta;
            v = new Vector3(mask_size.x / 2, 0, 0);
        }
        else
        {
            return;
        }

        TrumpetItem item = GetItem();

        if (item.Init(v, strMsg) == false)
        {
            return;
        }

        // Example: with a mask width of 800 and a text length of 300, the item starts at x=400 and
        // moves to -400-300=-700, so the whole text passes the left edge before the tween
        // completes.
        Vector2 size = _mask.sizeDelta;
        Vector3 target = new Vector3(-size.x / 2 - item.LengthOfText(), 0, 0);

        Play(item.gameObject, target);
    }

    void Play(GameObject obj, Vector3 pos)
    {
        Sequence s = DOTween.Sequence();   //创建序列动画

        // The move takes 12 seconds at a constant rate and ignores Time.timeScale because of
        // SetUpdate(true).
        s.Append(obj.transform.DOLocalMove(pos, 12, false).SetUpdate(true).SetEase(Ease.Linear).OnComplete(OnMoveComplete));

        _bPlaying = true;
    }

    TrumpetItem GetItem()
    {
        GameObject obj;
        
        obj = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject("UIItem/BroadcastItem", 20);
        obj.SetActive(true);
        UITools.addChild(_mask.transform, obj);

        TrumpetItem item = obj.GetComponent<TrumpetItem>();

        if (item == null)
        {
            item = obj.AddComponent<TrumpetItem>();
        }

        return item;
    }

    void TrumpetBroadResponse(int nEvent, object param)
    {
        string strMsg = string.Empty;

        strMsg = (string)param;

        if (StringTools.IsNullOrEmpty(strMsg))
        {
            return;
        }
        
        DataModule<DataTrumpet>.instance.MsgQueue.Enqueue(strMsg);

        Broadcast();
    }

    void OnMoveComplete()
    {
        _bPlaying = false;
        Broadcast();
    }
}
