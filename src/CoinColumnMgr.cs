/*
 * Runs the coin column effects for each seat. playEffect checks the score, user and seat, takes a
 * pooled effect, gives it an alternating sprite, places it at the seat's column point and starts
 * it. Each seat keeps its columns newest first and shifts them sideways as new ones arrive.
 * Effects call removeEffect when their animation ends, and the clear methods release one seat's
 * columns or empty the whole table.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using ValbeRo;

public class CoinColumnMgr : BaseEffectMgr, ICoinColumnMgr {
    /// <summary>
    /// Per seat, the active columns with the newest first; addEffect keeps at most four.
    /// </summary>
    Dictionary<UserSeat, List<CoinColumnEffect>> coinColumnsDict = new Dictionary<UserSeat, List<CoinColumnEffect>>();
    /// <summary>
    /// Per seat, which of the two sprites the next column gets; a missing entry means the first.
    /// </summary>
    Dictionary<UserSeat, bool> _imageDict = new Dictionary<UserSeat, bool>();

    protected override void onAwake() {
        _resPath = "GameScene/CoinColumn/";
    }

    public void playEffect(uint uin, int score, int gunLevel) {
        QWData.IRoomUser user = null;
        if(score <= 0) {
            return;
        } else {
            user = QWData.DataGame.instance.room.getUserByUin(uin);
        }
        if(user == null) {
            return;
        }
        ISeatInfo seatInfo = GameController.getUserSeat(user.seat);
        if(seatInfo == null) {
            return;
        }
        CoinColumnEffect eff = getEffect<CoinColumnEffect>("CoinColumnEffect");
        eff.setImage(getImage(user.seat));
        eff.transform.position = seatInfo.columnPoint;
        addEffect(user.seat, eff, seatInfo.columnPoint);
        eff.play(uin, score, gunLevel);

    }

    /// <summary>
    /// The newest column takes index 0 at the seat's point, and each older one moves half a unit
    /// further out per index: left for left seats, right otherwise. On a left seat, index 2 goes to
    /// x - 1.0. A fifth column is recycled at once.
    /// </summary>
    void addEffect(UserSeat seat, CoinColumnEffect effect, Vector3 position) {
        List<CoinColumnEffect> effPool = getColumnList(seat);
        effPool.Insert(0, effect);
        int sign;
        if(seat == UserSeat.leftTop || seat == UserSeat.leftBottom) {
            sign = -1;
        } else {
            sign = 1;
        }
        if(effPool.Count > 4) {
            CoinColumnEffect killEff = effPool[4];

            effPool.RemoveAt(4);
            PoolManager.instance.recycle(killEff.gameObject, 0f);
        }
        foreach(CoinColumnEffect eff in effPool) {
            for(var i = 0; i < 1; i++) {
                var index = effPool.IndexOf(eff);
                Vector3 vec = new Vector3(position.x + sign * index * 0.5f, position.y, position.z);
                eff.move(vec);
            }
        }
    }

    public void removeEffect(UserSeat seat, CoinColumnEffect effect) {
        List<CoinColumnEffect> effPool = getColumnList(seat);
        if(effPool.Contains(effect)) {
            effPool.Remove(effect);
            effect.gameObject.SetActive(false);
            PoolManager.instance.recycle(effect.gameObject, 0f);
        }
    }

    /// <summary>
    /// Flips the seat's entry on every call, so the columns alternate between the two sprites,
    /// starting with Image_Ratedisplay1. The flip happens even when the atlas fails to load and
    /// null is returned.
    /// </summary>
    Sprite getImage(UserSeat seat) {
        bool isRight = true;
        string name;
        ValbeRo.IAtlas atlas;
        Sprite image = null;
        //有之前的，先用之
        if(_imageDict.ContainsKey(seat)) {
            isRight = _imageDict[seat];
        }
        _imageDict[seat] = !isRight;
        name = isRight ? "Image_Ratedisplay1" : "Image_Ratedisplay3";
        atlas = ValbeRo.AtlasManager.instance.LoadAtlas("Atlas/GameScene/Game2", false);
        if(SystemObjectEx.IsNullOrDestroyed(atlas)) {
            return null;
        }
        image = atlas.getSprite(name, "png");
        atlas.clear();

        return image;
    }



    List<CoinColumnEffect> getColumnList(UserSeat seat) {
        if(!coinColumnsDict.ContainsKey(seat)) {
            coinColumnsDict[seat] = new List<CoinColumnEffect>();
        }
        List<CoinColumnEffect> list = coinColumnsDict[seat];
        if(list == null) {
            list = new List<CoinColumnEffect>();
        }
        return list;
    }

    /// <summary>
    /// Also drops the seat's sprite entry, so that seat's next column starts from the first sprite
    /// again.
    /// </summary>
    public void clear(UserSeat seat) {
        List<CoinColumnEffect> list = getColumnList(seat);
        foreach(CoinColumnEffect eff in list) {
            if(eff != null) {
                eff.gameObject.SetActive(false);
                PoolManager.instance.recycle(eff.gameObject, 0f);
            }
        }
        getColumnList(seat).Clear();
        if(_imageDict.ContainsKey(seat)) {
            _imageDict.Remove(seat);
        }
    }

    /// <summary>
    /// Empties the table without deactivating or recycling the columns it held.
    /// </summary>
    public void clear() {
        coinColumnsDict.Clear();
    }
}
