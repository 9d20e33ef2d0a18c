/*
 * Match list panel for Quick rooms; its onShow override adds nothing.
 */
using UnityEngine;
using QWData;

public class MatchActivityQuick : MatchActivityBase
{
    protected override void onAwake()
    {
        roomType = MatchRoomType.Quick;
    }

    protected override void onShow()
    {

    }
}
