/*
 * Shows a score as a column of coins that grows out from a player's seat and then removes itself.
 * The manager sets the sprite and then calls play with a user, score and gun level. play sets the
 * column height from the score, turns the column and its label to suit the seat, and runs a
 * DOTween sequence. The sequence grows the height, waits one second, then calls hide, which
 * returns the effect to the manager.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CoinColumnEffect : BaseEffect {
    Text scoreText;
    Image image;

    RectTransform coins;
    RectTransform score;
    UserSeat seat;

    protected override void onAwake() {
        scoreText = transform.Find("Coins/Score/Label").GetComponent<Text>();
        score = transform.Find("Coins/Score").GetComponent<RectTransform>();
        image = transform.Find("Coins/Score").GetComponent<Image>();
        coins = transform.Find("Coins").GetComponent<RectTransform>();
    }

    /// <summary>
    /// A null sprite leaves the current image in place.
    /// </summary>
    public void setImage(Sprite sprite) {

        if(sprite != null) {
            image.sprite = sprite;
        }

    }

    public override void play(uint uin, int score, int gunLevel) {
        scoreText.text = score.ToString();
        var user = QWData.DataGame.instance.room.getUserByUin(uin);
        seat = user.seat;
        int coinNum = getCoinNum(score, gunLevel);
        setCoinsPivot(seat);
        setScoreAnchor(seat);
        play(coinNum * 5);

    }

    protected override void hide() {
        if(IsInvoking()) {
            CancelInvoke();
        }
        GameController.getSceneMgr().CoinColumnMgr.removeEffect(seat, this);
    }

    /// <summary>
    /// Top seats pin the column at its top edge so it grows downward, and bottom seats pin it at
    /// its bottom edge so it grows upward; any other seat grows from the middle.
    /// </summary>
    void setCoinsPivot(UserSeat seat) {
        float coinYPivot = 0;
        switch(seat) {
            case UserSeat.leftTop:
                coinYPivot = 1;
                break;
            case UserSeat.rightTop:
                coinYPivot = 1;
                break;
            case UserSeat.rightBottom:
                coinYPivot = 0;
                break;
            case UserSeat.leftBottom:
                coinYPivot = 0;
                break;
            default:
                coinYPivot = 0.5f;
                break;
        }
        coins.pivot = new Vector2(0.5f, coinYPivot);
    }

    /// <summary>
    /// The label is anchored to the column edge that moves as the column grows, bottom for top
    /// seats and top for bottom seats, and pivoted on its opposite edge, so it rides just outside
    /// the growing end.
    /// </summary>
    void setScoreAnchor(UserSeat seat) {
        float scorePivot = 0.5f;
        switch(seat) {
            case UserSeat.leftTop:
                scorePivot = 0;
                break;
            case UserSeat.rightTop:
                scorePivot = 0;
                break;
            case UserSeat.rightBottom:
                scorePivot = 1;
                break;
            case UserSeat.leftBottom:
                scorePivot = 1;
                break;
        }
        score.anchorMax = new Vector2(0.5f, scorePivot);
        score.anchorMin = new Vector2(0.5f, scorePivot);
        score.pivot = new Vector2(0.5f, 1 - scorePivot);
    }

    /// <summary>
    /// Height starts at zero. Height is the coin count times five, so height / 5 gives the coin
    /// count back, and 65 coins take 1.95 seconds. A running sequence is killed first so two tweens
    /// never drive the same size.
    /// </summary>
    void play(int height) {
        Tween tween = null;
        coins.sizeDelta = new Vector2(coins.sizeDelta.x, 0);
        if(tween == null) {
            tween = DOTween.To(getter, setter, height, height / 5 * 0.03f);
        }
        if(mySquence != null) {
            mySquence.Kill();
        }

        mySquence = DOTween.Sequence();
        mySquence.Append(tween);
        mySquence.AppendInterval(1);
        mySquence.OnComplete(hide);
    }

    float getter() {
        return coins.sizeDelta.y;
    }

    void setter(float value) {
        coins.sizeDelta = new Vector2(coins.sizeDelta.x, value);
    }

    /// <summary>
    /// Score 1000 at level 10 gives a ratio of 100; 50000 to the power 0.4 is about 75.8, less 10
    /// gives 65 coins. Ratios of 150 and above are capped at 80, just above the 78 that 149 gives.
    /// </summary>
    int getCoinNum(int score, int rm) {
        int num = score / rm;
        if(num < 150) {
            return (int) Mathf.Pow(num * 500, 2f / 5) - 10;
        }
        return 80;
    }

    DG.Tweening.Sequence mySquence;

    public void move(Vector3 pos) {
        transform.DOMove(pos, 0.5f);
    }
}
