/*
 * Maps a task's event id to the place the player should go to complete the task. The id is cast
 * straight to TaskType, so ids with no matching case do nothing, and IntoRoom also does nothing.
 * The other ids open the mall, sign-in or timed-gift window, show a localized notice, or
 * quick-join a game.
 */
using UnityEngine;
using ValbeRo;

public class TaskEventDelegate
{
    /// <summary>
    /// 跳转路径/1 击中xx条改鱼/2 进入xx房间/3 在xx场景里击中鱼/6 累计击中xx条鱼/7 每日签到/8 领取红包/9 在线xx分钟/10 击中xx鱼数量/11 报名竞赛场 /12 参加scoll/13 支付过累计xxx
    /// </summary>
    public enum TaskType
    {
        HitFish = 1,
        IntoRoom = 2,
        HitFishGameRoom = 3,
        HitFishNum = 6,
        SignIn = 7,
        SharpeTime = 8,
        OnlineTime = 9,
        HitFishCoin = 10, 
        JoinCompet = 11,
        JoinTalent = 12,
        AccumulateRecharge = 13,
    }
    
    /// <summary>
    /// TaskItem's button calls this with the event id it copied from the task data.
    /// </summary>
    public void onEvent(uint eventId)
    {
        switch ((TaskType)eventId)
        {
            case TaskType.AccumulateRecharge:
                WindowManager.CreateWindow<MallWindow>(false, true, true);
                break;
            case TaskType.JoinCompet:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150849));
                break;
            case TaskType.JoinTalent:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150849));
                break;
            case TaskType.IntoRoom:
                break;
            case TaskType.SignIn:
                WindowManager.CreateWindow<SignInWindow>(false, true, true);
                break;
            case TaskType.SharpeTime:
                WindowManager.CreateWindow<SharpTimeGiftPanel>(false, true, true);
                break;
            // OnlineTime opens the same panel as SharpeTime.
            case TaskType.OnlineTime:
                WindowManager.CreateWindow<SharpTimeGiftPanel>(false, true, true);
                break;
            // All four hit-fish task types share one quick-join into a game.
            case TaskType.HitFish:
            case TaskType.HitFishGameRoom:
            case TaskType.HitFishNum:
            case TaskType.HitFishCoin:
                MonoManagerBase<JoinGameManager, IJoinGameManager>.instance.fastJoinGame();
                break;
        }
    }
}
