/*
 * Shows a player's score as floating text: play puts the effect at a given point, writes the score
 * into a child TextMesh and starts a tween. The tween waits, then slides the text one unit up or
 * down depending on the user's seat, and hide clears the text before the base hide runs.
 */
using UnityEngine;
using DG.Tweening;
using QWData;

public class FishScoreEffect : ScoreEffect
{
    private TextMesh msgTxt;

    /// <summary>
    /// 初始化,加载预制体后会自动调用此方法，同时传入 sortingLayer, sortingOrder;
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="sortingLayer">Sorting layer.</param>
    /// <param name="sortingOrder">Sorting order.</param>
	override protected void onAwake ()
    {
        base.onAwake();

        // Cached once here; setText returns false for as long as no child TextMesh was found.
        msgTxt = this.gameObject.GetComponentInChildren<TextMesh>();
	}

	override public void init (Transform parent, UIDepth.SortingLayerName sortLayer, int order)
	{
		base.init (parent, sortLayer, order);
        // 15/1080 is about 0.0139, applied equally on all three axes.
        float scale = 15.0f / 1080.0f;
        transform.localScale = new Vector3(scale, scale, scale);
	}
    /// <summary>
    /// 从from飞行uin id的用户身边,播放一个score分数,飞行结束后释放到触发的对象中,注意,飞行过程中，这个对象的状态是不可以改变的
    /// </summary>
    /// <param name="from">From.</param>
    /// <param name="uin">Uin.</param>
    /// <param name="score">Score.</param>
    override public void play (Vector3 from, uint uin, int score)
	{
        IRoomUser roomUser = DataGame.instance.room.getUserByUin(uin);

		if (SystemObjectEx.IsNullOrDestroyed(roomUser))
			return;


		this.transform.position = from;
        this.setText(score);
		// Scores for users in the left-bottom or right-bottom seat move down one unit; every other
		// seat moves up one unit.
		float dest = 1;
        if (roomUser.seat == UserSeat.leftBottom)
		{
			dest = -1;
		}
        else if(roomUser.seat == UserSeat.rightBottom)
		{
			dest = -1;
		}

        float destDelta = dest * 1;
        this.moveAndScale(destDelta, 0.75f, 1.0f);
	}

    public bool setText(object msg)
    {
        if (SystemObjectEx.IsNullOrDestroyed(msg))
            return false;

        if (msgTxt == null)
            return false;

        // An int score of 120 is written as "120".
        msgTxt.text = string.Format("{0}", msg);

        return true;
    }

    protected override void hide()
    {
        this.setText(string.Empty);
        base.hide();
    }

    public void moveAndScale(float dest, float delay, float moveTime)
    {
        Sequence sequence = DOTween.Sequence();
        sequence.AppendInterval(delay);

        // The target Y is read when the sequence is built, so a start at y = 2 with dest -1 ends
        // at y = 1 after the 0.75 s wait plus the 1 s move.
        sequence.Append(_transform.DOMoveY(_transform.position.y + dest, moveTime));

        sequence.OnComplete(hide);
    }
}
