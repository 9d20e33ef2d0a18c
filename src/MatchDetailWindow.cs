/*
 * Base for the match detail tabs: Awake runs onAwake, then Start loads the room from
 * DataMatchDetail into _roomData before calling onShow, so subclasses see it filled.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;

public class MatchDetailWindow : QWMonoBehaviour
{
    protected MatchRoomData _roomData;

    private void Awake()
    {
        onAwake();
    }

    protected override void onAwake() { }

    private void Start()
    {
        _roomData = DataModule<DataMatchDetail>.instance.roomData;
        onShow();
    }

    protected virtual void onShow() { }
}
