/*
 * Displays one row of an activity task list: the task name, a progress text, a coin reward and an
 * action button, all for an ActivityOprateInfo passed to init. init stores that info, and
 * SetFishTaskInfo adjusts the fish icon and the button label by activity type. setReward looks up
 * the reward by id and fills in the coin text when its callback runs. Tapping the button sends an
 * ActivityEvent request built from the stored info, so init must run before any tap.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;

public class FishTaskItem : UITableItemBase
{
    private QWText _coinNumTxt;
    private QWText _taskNameTxt;
    private Image _fishImage;
    private QWButton _btnEvent;
    private QWText _btnTxt;
    private QWText _progressTxt;

    private ActivityOprateInfo _fishTaskInfo;

    public FishTaskItem()
    {
    }

    protected override void onAwake()
    {
        _fishImage = UITools.findChild<Image>(_transform, "FishBg/FishIcon");
        _coinNumTxt = UITools.findChild<QWText>(_transform, "Reward/GoldIcon/Gold");
        _taskNameTxt = UITools.findChild<QWText>(_transform, "TaskName");
        _btnTxt = UITools.findChild<QWText>(_transform, "BtnRecharge/QWText");
        // Creates the button with Action as its tap handler.
        _btnEvent = QWButton.initButton(_transform, "BtnRecharge", Action);
        _progressTxt = UITools.findChild<QWText>(_transform, "Number");
    }

    public override void clear()
    {

    }

    public override void show()
    {

    }

    public override void init(object data)
    {
        // init expects data to be an ActivityOprateInfo, because the next line reads its members
        // directly.
        _fishTaskInfo = data as ActivityOprateInfo;

        SetFishTaskInfo(_fishTaskInfo.note, _fishTaskInfo.rewardId, _fishTaskInfo.process, _fishTaskInfo.image);
    }
    private void Action()
    {
        ActivityEvent activityEvent = new ActivityEvent();
        activityEvent.ReqEvent(_fishTaskInfo.type, _fishTaskInfo.status, _fishTaskInfo.activityId, _fishTaskInfo.dataId);
    }
    //设置活动信息
    void SetFishTaskInfo(string taskName, uint reward, string progress, string fishSpriteName)
    {
        // Only GoldActivity, FishCollectionActivity, SingleCharge and RechargeActivity set the
        // button label. PK only hides the icon, and the remaining types leave both the label and
        // the icon as they were.
        switch (_fishTaskInfo.type)
        {
            case ActivityType.Exchange:
                break;
            case ActivityType.Festival:
                break;
            case ActivityType.Dinner:
                break;
            case ActivityType.PK:
                // Hides the icon's parent, so its background disappears along with the icon.
                _fishImage.transform.parent.gameObject.SetActive(false);
                break;
            case ActivityType.Share:
                break;
            case ActivityType.GoldActivity:
                // Labels are passed in the order received, unfinished, claimable. The charge types
                // below use a different "unfinished" text.
                setButton(_fishTaskInfo.status, LanguageManager.getValue(150245), LanguageManager.getValue(150806), LanguageManager.getValue(150244));
                _fishImage.transform.parent.gameObject.SetActive(false);
                break;
            case ActivityType.FishCollectionActivity:
                setButton(_fishTaskInfo.status, LanguageManager.getValue(150245), LanguageManager.getValue(150806), LanguageManager.getValue(150244));
                _fishImage.transform.parent.gameObject.SetActive(true);
                // The sprite name comes from the info's image field and is looked up in the
                // TaskFish atlas.
                ImageEx.setPic(_fishImage, "Atlas/TaskFish/TaskFish", fishSpriteName);
                break;
            case ActivityType.Shell:
                break;
            case ActivityType.CDKey:
                break;
            case ActivityType.LoginActivity:
                break;
            case ActivityType.SingleCharge:
                setButton(_fishTaskInfo.status, LanguageManager.getValue(150245), LanguageManager.getValue(200207), LanguageManager.getValue(150244));
                _fishImage.transform.parent.gameObject.SetActive(false);
                break;
            case ActivityType.RechargeActivity:
                setButton(_fishTaskInfo.status, LanguageManager.getValue(150245), LanguageManager.getValue(200207), LanguageManager.getValue(150244));
                _fishImage.transform.parent.gameObject.SetActive(false);
                break;
        }
        _taskNameTxt.text = taskName;

        setReward(reward);

        _progressTxt.text = progress;
    }

    //设置任务奖励
    void setReward(uint id)
    {
        // The coin text updates when the reward manager invokes the callback, which may be after
        // init has returned. Gold is formatted with TypeFloatW.
        ManagerBase<RewardManager, IRewardManager>.instance.getReward(id, (data) =>
        {
            _coinNumTxt.text = GlobalTool.formateMoney(data.gold, GlobalTool.FormateMoneyType.TypeFloatW);
        });
    }

    //设置按钮显示
    void setButton(ActivityStatus status, string receivedMsg, string unFinishTaskMsg, string canReceivedMsg)
    {
        // 奖励已领取/去完成/可领取
        if (_fishTaskInfo.status == ActivityStatus.UnFinishTask)
        {
            // The label follows the stored info's status, while the button state below follows the
            // status parameter. Callers pass that same value.
            _btnTxt.text = unFinishTaskMsg;
        }
        else if (_fishTaskInfo.status == ActivityStatus.Received)
        {
            _btnTxt.text = receivedMsg;
        }
        else if (_fishTaskInfo.status == ActivityStatus.CanReceived)
        {
            _btnTxt.text = canReceivedMsg;
        }
        else
        {
            // Any status outside the three handled ones shows the unfinished label.
            _btnTxt.text = unFinishTaskMsg;
        }
        // Only Received disables and greys the button. For example, CanReceived leaves it enabled
        // and white, showing the claimable label.
        _btnEvent.interactable = status != ActivityStatus.Received;
        _btnEvent.image.color = status == ActivityStatus.Received ? Color.grey : Color.white;
    }
}
