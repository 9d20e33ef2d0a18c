/*
 * Holds the server's operate-activity entries for display and reward claiming. ActivityOprateInfo
 * turns one server record into display fields, reading target_value and complete_value in a way
 * chosen by activity type. ActivityOprateInfoMgr keeps these objects in a list that is re-sorted
 * by status, then dataId, on each Add. The manager also counts entries not yet received.
 * RecvReward lowers that count, updates the entry's status and remaining times, and for
 * single-charge entries calls back into the entry to rebuild its progress text.
 */
using System;
using System.Collections.Generic;
using FishStructs;
using JetBrains.Annotations;
using ValbeRo;
using QWData;
using UnityEngine;

/// <summary>
/// service端返回的activity数据
/// </summary>
public class ActivityOprateInfoMgr
{
    /// <summary>
    /// Incremented for each added entry whose status is not Received, and decremented (floored at
    /// 0) only when RecvReward claims a CanReceived entry; it is never recomputed from the list.
    /// </summary>
    public int canRecvCount;
    private List<ActivityOprateInfo> _dataDict = new List<ActivityOprateInfo>(); // key: id
    public void Add(ActivityOprateInfo data)
    {
        _dataDict.Add(data);
        // Re-sorted after every insert so GetList returns entries ordered by status, then by
        // dataId.
        _dataDict.Sort(ActivityOprateInfo.Sort);
        if(data.status != ActivityStatus.Received)
        {
            canRecvCount++;
        }
    }

    /// <summary>
    /// Linear search by dataId; returns the first match in sorted order, or null when absent.
    /// </summary>
    private ActivityOprateInfo GetInfo(uint id)
    {
        int count = _dataDict.Count;
        for (int i = 0; i < count; ++i)
        {
            if(_dataDict[i].dataId == id)
            {
                return _dataDict[i];
            }
        }
        return null;
    }

    public ActivityOprateInfo[] GetList()
    {
        return _dataDict.ToArray();
    }

    /// <summary>
    /// Returns 0 for an unknown id. Otherwise it returns the entry's rewardId even when the status
    /// was not CanReceived, and in that case nothing is changed.
    /// </summary>
    public uint RecvReward(uint id)
    {
        ActivityOprateInfo info = GetInfo(id);
        if(SystemObjectEx.IsNullOrDestroyed(info))
        {
            return 0;
        }
        if(info.status == ActivityStatus.CanReceived)
        {
            canRecvCount--;
            if (canRecvCount < 0)
            {
                canRecvCount = 0;
            }
            // A negative times count sets Received without touching times. A count of 1 or less
            // finishes the entry and stores 0. Larger counts drop by one, e.g. 3 becomes 2 and the
            // status is left as is unless the single-charge step below rewrites it.
            if (info.times < 0)
            {
                info.status = ActivityStatus.Received;
            }
            else if(info.times <= 1)
            {
                info.status = ActivityStatus.Received;
                info.times = 0;
            }
            else
            {
                info.times--;
            }

            if (info.type == ActivityType.SingleCharge)
            {
                // Rebuilds process from the updated times and sets Received when times is 0,
                // otherwise UnFinishTask, so a single-charge entry with times left goes back to
                // unfinished.
                info.OnSingelChargeRecevied();
            }
        }
        return info.rewardId;
    }
}

/// <summary>
/// 通过service返回的progress key，从config获取分析后的数据
/// </summary>
public class ActivityOprateInfo
{
    /// <summary>
    /// Language key for the localized progress format used by single-charge entries; passed to
    /// LanguageManager.getValue.
    /// </summary>
    private const int ACTIVITY_OPERATE_PROGRESS_INFO = 150831;

    public uint activityId;
    public uint dataId;
    public string note;
    public ActivityType type;
    public ActivityStatus status;
    public string process;
    public string image;
    public int times;
    public uint rewardId;

    /// <summary>
    /// Copies the server entry, then builds process (and image or times) by the activity type.
    /// </summary>
    public ActivityOprateInfo(FishStructs.OperateActivityData data)
    {
        activityId = data.acti_id;
        dataId = data.data_id;
        note = data.note;
        type = (ActivityType)data.type;
        status = (ActivityStatus)data.status;
        rewardId = data.reward_id;

        // Only these three types get special parsing; every other type uses the generic
        // completed/target text.
        switch (type)
        {
            case ActivityType.FishCollectionActivity:
                onFishCollection(data);
                break;
            case ActivityType.SingleCharge:
                onSingleCharge(data);
                break;
            case ActivityType.GoldActivity:
                onGold(data);
                break;
            default:
                onDefault(data);
                break;
        }
    }

    private void onFishCollection(FishStructs.OperateActivityData data)
    {
        string curNumIndex = "";
        string fishId = "";

        string[] valueStr;
        // target_value is read as two colon-separated parts: fish id, then target count. Any other
        // shape leaves both empty. Example: target "12:30" with complete "5" gives process "5/30"
        // and the icon of the fish whose FishTypeID is 12.
        if(!string.Equals(data.target_value, string.Empty))
        {
            valueStr = data.target_value.Split(':');
            if(valueStr.Length == 2)
            {
                fishId = valueStr[0];
                curNumIndex = valueStr[1];
            }
        }

        string completeNum = string.Equals(data.complete_value, string.Empty) ? "0" : data.complete_value;

        int fishCellId;
        LanvoVex.tDictFish fishConfig = null;
        // When no fish id can be parsed, the config stays null and image is empty.
        if (int.TryParse(fishId, out fishCellId))
        {
            fishConfig = ValbeRo.ManagerBase<LanvoVex.DictManager, LanvoVex.IDictManager>.instance.getConfigById<LanvoVex.tDictFish>(LanvoVex.tDictFish.ItemDefine.FishTypeID, (uint)fishCellId);
        }

        process = string.Format("{0}/{1}", completeNum, curNumIndex);
        image = fishConfig != null ? fishConfig.Icon : string.Empty;
    }

    public void OnSingelChargeRecevied()
    {
        process = string.Format(LanguageManager.getValue(ACTIVITY_OPERATE_PROGRESS_INFO), times);
        if (times == 0)
        {
            status = ActivityStatus.Received;
        }
        else
        {
            status = ActivityStatus.UnFinishTask;
        }
    }

    private void onSingleCharge(FishStructs.OperateActivityData data)
    {
        string[] valueStr = data.target_value.Split(':');
        string[] completeStr = data.complete_value.Split(':');

        if (valueStr.Length == 2 && completeStr.Length == 2)
        {
            // times is the first part of target minus the first part of complete, e.g. "3:.." and
            // "1:.." give 2. If either value lacks exactly two parts, times keeps its default 0.
            times = int.Parse(valueStr[0]) - int.Parse(completeStr[0]);
        }
        process = string.Format(LanguageManager.getValue(ACTIVITY_OPERATE_PROGRESS_INFO), times);
    }

    private void onGold(FishStructs.OperateActivityData data)
    {
        string curIndex = "";
        string[] valueStr = null;
        if (!string.Equals(data.target_value, string.Empty))
        {
            valueStr = data.target_value.Split(':');
            if (valueStr.Length == 2)
                curIndex = valueStr[1];
        }

        string completeNum = string.Equals(data.complete_value, string.Empty) ? "0" : data.complete_value;

        // Both numbers pass through numberFormat, so process shows completed over target in the
        // short money format rather than as raw digits.
        long complete_num = long.Parse(completeNum);
        long cur_num = long.Parse(curIndex);

        process = string.Format("{0}/{1}", numberFormat(complete_num), numberFormat(cur_num));
    }

    private void onDefault(FishStructs.OperateActivityData data)
    {
        string target_num = "";
        string[] valueStr = null;
        if (!string.Equals(data.target_value, string.Empty))
        {
            valueStr = data.target_value.Split(':');
            if (valueStr.Length == 2)
                target_num = valueStr[1];
        } 

        string completeNum = string.Equals(data.complete_value, string.Empty) ? "0" : data.complete_value;

        // Same split as the fish case but with no icon: complete "4" and target "x:10" give
        // "4/10".
        process = string.Format("{0}/{1}", completeNum, target_num);
    }

    private string numberFormat(long value)
    {
        return GlobalTool.formateMoney(value, GlobalTool.FormateMoneyType.TypeChinessForShort);
    }

    /// <summary>
    /// 按状态排序，状态相同时按id排序
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public static int Sort(ActivityOprateInfo a, ActivityOprateInfo b)
    {
        // Lower status values come first, then lower dataId; equal status and dataId compare as 0.
        if(a.status == b.status)
        {
            if (a.dataId > b.dataId)
                return 1;
            else if (a.dataId < b.dataId)
                return -1;
            return 0;
        }
        else if (a.status > b.status)
        {
            return 1;
        }

        return -1;
    }
}
