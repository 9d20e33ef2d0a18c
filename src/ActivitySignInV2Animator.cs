/*
 * Steps a highlight around eight wheel cells on a timer: it starts slow, runs fast, then slows
 * down and stops on the target cell. init hands over the cells, and startAnimator resets the step
 * counter and starts the run. Each onUpdate advances one step once the previous step's delay has
 * passed. The step index alone sets the phase and the delay, and a delay of zero ends the run and
 * calls the finish callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ValbeRo;

/// <summary>
/// 动画控制器
/// </summary>
public class ActivitySignInV2Animator : QWMonoBehaviour
{
    /// <summary>
    /// 动画状态
    /// </summary>
    private enum Status
    {
        accelerating,
        keeping,
        decelerating,
        idle
    }

    /// <summary>
    /// 当前显示序号
    /// </summary>
    private int curIndex;
    /// <summary>
    /// 目标序号
    /// </summary>
    private int targetIndex;
    /// <summary>
    /// 是否正在运行
    /// </summary>
    private bool isRunning;
    /// <summary>
    /// 上次显示的时间戳
    /// </summary>
    private DateTime lastUpdateTime;
    /// <summary>
    /// 转盘项容器
    /// </summary>
    private List<ActivitySignInV2TodayItem> todayList;
    /// <summary>
    /// 完成后回调
    /// </summary>
    private Action finishFunc;
    /// <summary>
    /// Delay to wait after the last step before the next one. After a finished run it is left at 0,
    /// so the next run's first step happens on the first update.
    /// </summary>
    private float curDuration;//当前帧显示时间

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="items"></param>
    public void init(List<ActivitySignInV2TodayItem> items)
    {
        this.todayList = items;
    }

    /// <summary>
    /// 开始动画
    /// </summary>
    /// <param name="target"></param>
    /// <param name="func"></param>
    public void startAnimator(int target, Action func)
    {
        // Cell 0 is lit here, so step 0 in onAnimator lights it again and has no earlier cell to
        // clear.
        curIndex = 0;
        targetIndex = target;
        lastUpdateTime = DateTime.Now;
        finishFunc = func;
        setSelected(0, true);
        isRunning = true;
    }

    /// <summary>
    /// 获取当前运动状态
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private Status getStatusOfIndex(int index)
    {
        // Phases by step: 0 to 8 accelerating, up to 16 + target%8 keeping, up to 24 + target%8
        // decelerating, then idle. For target 3 these are steps 0–8, 9–19, 20–27 and 28 onward.
        Status status = Status.idle;
        if(index <= 8)
        {
            status = Status.accelerating;
        }
        else if(index <= 16 + targetIndex%8)
        {
            status = Status.keeping;
        }
        else if(index <= 24 + targetIndex%8)
        {
            status = Status.decelerating;
        }
        return status;
    }

    /// <summary>
    /// 获取当前运动状态
    /// </summary>
    /// <returns></returns>
    private Status getCurStatus()
    {
        return getStatusOfIndex(curIndex);
    }

    /// <summary>
    /// 根据序号获取当前的间歇时间
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    private float getTime(int index)
    {
        var status = getStatusOfIndex(index);
        switch(status)
        {
            case Status.accelerating:
                float[] acceTime = new float[] { 0.7f, 0.6f, 0.5f, 0.4f, 0.3f, 0.2f, 0.1f };
                // The index is clamped to the last entry, so steps 0 to 5 wait 0.7 down to 0.2 and
                // steps 6 to 8 wait 0.1.
                return acceTime[Mathf.Min(index, acceTime.Length - 1)];
            case Status.keeping:
                return 0.1f;
            case Status.decelerating:
                float[] decerTime = new float[] { 0.7f, 0.6f, 0.5f, 0.4f, 0.3f, 0.2f, 0.1f};
                // Counts the steps left to the final one, clamped to 6. For target 3, steps 20 and
                // 21 wait 0.1, then the waits rise from 0.2 to 0.7 at step 27, the last lit step.
                return decerTime[Mathf.Min(24 + targetIndex%8 - index, decerTime.Length - 1)];
            case Status.idle:
                return 0.0f;
        }
        return 0.0f;
    }
    
    /// <summary>
    /// 刷新，判断时间
    /// </summary>
    protected override void onUpdate()
    {
        base.onUpdate();
        if (!isRunning) return;

        var curTime = DateTime.Now;
        var offset = curTime - lastUpdateTime;
        
        // Wall-clock time since the last step is compared with the delay chosen by that step.
        if (offset.TotalSeconds < curDuration)
        {
            return;
        }

        lastUpdateTime = curTime;
        // The delay is looked up for the step shown now and sets the wait before the next one. A
        // zero means the idle phase has been reached.
        curDuration = getTime(curIndex);
        if (curDuration == 0)
        {
            stopAnimator();
        }
        else
        {
            onAnimator();
        }
        // Also incremented on the stopping step; only startAnimator resets it.
        curIndex++;
    }

    /// <summary>
    /// 执行动画效果
    /// </summary>
    void onAnimator()
    {
        int curSelected;
        int curWillHide;
        // Since 24 is a multiple of 8, the last lit step 24 + target%8 lands on cell target%8; for
        // example, step 27 lands on cell 3.
        curSelected = curIndex%8;
        setSelected(curSelected,true);
        // At step 0 this is -1 in C#, which the check below skips.
        curWillHide = (curIndex - 1)%8;
        if(curWillHide >= 0)
        {
            setSelected(curWillHide, false);
        }
    }

    /// <summary>
    /// 结束动画
    /// </summary>
    private void stopAnimator()
    {
        isRunning = false;
        UnityEngine.Debug.Log("动画停止");
        if (finishFunc != null)
        {
            finishFunc();
        }
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="num"></param>
    /// <param name="isSelected"></param>
    private void setSelected(int num, bool isSelected)
    {
        var todayItem = todayList[num];
        todayItem.setSelected(isSelected);
    }
}
