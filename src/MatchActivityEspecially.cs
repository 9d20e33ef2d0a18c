/*
 * Match list panel for Especially rooms, using the base start-time sort.
 */
using UnityEngine;
using QWData;

public class MatchActivityEspecially : MatchActivityBase
{
    protected override void onAwake()
    {
        roomType = MatchRoomType.Especially;
    }
}
