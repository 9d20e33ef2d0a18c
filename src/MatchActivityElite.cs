/*
 * Match list panel for Elite rooms, using the base start-time sort.
 */
using UnityEngine;
using QWData;

public class MatchActivityElite : MatchActivityBase
{
    protected override void onAwake()
    {
        roomType = MatchRoomType.Elite;
    }
}
