/*
 * Shows the played score on the bomb burst's gold number text and places the effect at the world
 * origin.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BombBurstEffect : BaseEffect
{
    private Text _numberCount;
    protected override void onAwake()
    {
        base.onAwake();
        // Paths are relative to this effect's transform; the texts are found once on awake and
        // reused.
        _numberCount = UITools.findChild<Text>(transform, "BombBurst/Number/Gold", false);
        description = UITools.findChild<Text>(transform, "BombBurst/Label", false);
    }

    private Text description;

    public override void play(Vector3 from, uint uin, int score)
    {
        base.play(from, uin, score);
        _numberCount.text = score.ToString();
        transform.position = Vector3.zero;
    }

    private void setLabel(string text)
    {
        description.text = text;
    }
}
