/// <summary>
/// 活动任务状态, in the order the task list shows them.
/// </summary>
public enum ActivityStatus
{
    UnFinishTask = 0,
    CanReceived = 1,
    Received = 2,
}
