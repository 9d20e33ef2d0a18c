/*
 * Shows both the rank window and the ready window when the current room is a match room, and hides
 * both otherwise; this is decided once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;

public class MatchRankPanel : QWMonoBehaviour
{
    private GameObject _rankWindow;
    private GameObject _readyWindow;


    void Awake()
    {
        _rankWindow = _transform.FindChild("RankWindow").gameObject;
        _readyWindow = _transform.FindChild("ReadyWindow").gameObject;
        bool isMatch = DataModule<DataGame>.instance.room.isMatch;
        _rankWindow.SetActive(isMatch);
        _readyWindow.SetActive(isMatch);
    }
}
