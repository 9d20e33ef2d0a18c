/*
 * Places one chest marker on the daily-task activity bar and shows the image for its reward
 * status. Awake caches the child widgets and the start position. init stores the data, moves the
 * marker and attaches a press tip to the locked image. Clicking the active image requests the
 * reward with the chest's task id.
 */
using UnityEngine;
using ValbeRo;
using DG.Tweening;

public class ChestItem : QWMonoBehaviour
{
    private QWButton _goChestOn;
    private QWButton _goChestOff;
    private GameObject _goChestReceived;
    private ChestItemInfo _chestData;
    private Vector3 defaultPos;
    public GameObject tips;
    private QWText _activityTxt;

    private void Awake ()
    {
        _goChestOn = QWButton.initButton(_transform, "ChestOn", receiveReward);
        _goChestOff = UITools.findChild<QWButton>(_transform, "ChestOff");
        _activityTxt = UITools.findChild<QWText>(_transform, "QWText");
        // Kept so that every init offsets from the original spot, not from an earlier move.
        defaultPos = _transform.localPosition;
        _goChestReceived = _transform.FindChild("ChestReceived").gameObject;
    }

    private void receiveReward()
    {
        ReqmsgBase.getNewItem<DaldaDor.ReqDailyTaskReceiveActivity>().req(_chestData.taskId);
    }

    public void init(ChestItemInfo data, float offset)
    {
        _chestData = data;
        setChestItemPos(offset);
        ManagerBase<TipsManager, ITipsManager>.instance.CreatePressTip(_chestData.tips, _goChestOff.transform);
    }
    
    private void setShowChestImg()
    {
        setChestActivityNum();
        // Status 2, 1 and 3 each show one image; any other value hides all three.
        _goChestOn.gameObject.SetActive(_chestData.status == 2u);
        _goChestOff.gameObject.SetActive(_chestData.status == 1u);
        _goChestReceived.gameObject.SetActive(_chestData.status == 3u);
    }

    private void setChestActivityNum()
    {
        _activityTxt.gameObject.SetActive(true);
        _activityTxt.text = _chestData.activityNum + LanguageManager.getValue(150062);
    }

    private void setChestItemPos(float offset)
    {
        var seq = DOTween.Sequence();
        seq.Append(transform.DOLocalMoveX(defaultPos.x + offset + 50, 0, false));
        seq.OnComplete(setShowChestImg);
    }
}
