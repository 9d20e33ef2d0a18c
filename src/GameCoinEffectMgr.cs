/*
 * Lays coin effects out in a grid centred on a point and sends every coin to one target. A coin
 * count becomes columns and rows, and the top-left slot comes from the grid size and the spacing
 * fields. Each slot takes a pooled CoinEffect whose flight is delayed by its column, so columns
 * leave 0.1 seconds apart.
 */
using ValbeRo;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameCoinEffectMgr : BaseEffectMgr, IGameCoinEffectMgr
{
    public float coinSpaceX;    //指定间距
    public float coinSpaceY;


    protected override void onAwake()
    {
        base.onAwake();
        _resPath = "GameScene/CoinEffect/";
    }

    public void playEffect(Vector3 to,int horizon, int vertical,string prefab) 
    {
        if (string.IsNullOrEmpty(prefab))
        {
            return;
        }
        
        create(Vector3.zero, to, horizon, vertical, prefab);
    }


    private void create(Vector3 from,Vector3 to,int horizon,int vertical,string prefab)
    {

        Vector3 startPos = getStartPosition(horizon, vertical,Vector3.zero);

        Vector3 pos;

        for (var i = 0; i < horizon; i++)
        {
            for (var j = 0; j < vertical; j++)
            {
                var effect = this.getEffect<CoinEffect>(prefab);
                if (effect == null)
                {
                    continue;
                }
                effect.transform.SetAsLastSibling();
                pos = getPosition(startPos, i, j);
                // Column i waits i * 0.1 seconds, so a three-column grid launches at 0, 0.1 and
                // 0.2 seconds.
                effect.play(pos, to, i * 0.1f);
            }
        }
    }




    public void playEffect(Vector3 from, Vector3 to,int score,int gunLevel,string prefab)
    {
        if (string.IsNullOrEmpty(prefab))
        {
            return;
        }
       
        // score / gunLevel is the coin count: 300 / 10 gives 30, which getCoinRect turns into 3
        // columns in 1 row.
        create(from, to, score / gunLevel, prefab);
    }

    private IEnumerator createProc(Vector3 from, Vector3 to, int num,string prefab)
    {
        var coinRect = getCoinRect(num);
        var startPos = getStartPosition((int)coinRect.x, (int)coinRect.y, from);

        Vector3 pos;
        CoinEffect effect;
        for (var i = 0; i < coinRect.x; i++)
        {
            for (var j = 0; j < coinRect.y; j++)
            {
                effect = this.getEffect<CoinEffect>(prefab);
                if(effect == null)
                {
                    // Unlike create, this stops placing coins at the first empty pool result, and
                    // it yields after each column, so the grid fills one column per frame.
                    yield break;
                }
                effect.transform.SetAsLastSibling();
                pos = getPosition(startPos, i, j);
                effect.play(pos, to, i*0.1f);
            }
            yield return null;
        }
    }

    private void create(Vector3 from, Vector3 to, int num, string prefab)
    {

        var coinRect = getCoinRect(num);
        var startPos = getStartPosition((int)coinRect.x, (int)coinRect.y, from);

        Vector3 pos;
        CoinEffect effect;
        for (var i = 0; i < coinRect.x; i++)
        {
            for (var j = 0; j < coinRect.y; j++)
            {
                effect = this.getEffect<CoinEffect>(prefab);
                if (effect == null)
                {
                    continue;
                }
                effect.transform.SetAsLastSibling();
                pos = getPosition(startPos, i, j);
                effect.play(pos, to, i * 0.1f);
            }
        }


    }





    /// <summary>
    /// Maps a coin count to columns (x) and rows (y) by integer division: 25 gives 2x1, 50 gives
    /// 5x2, 9 gives 4x2, 7 gives 3x1, and any count above 80 gives 10x3. Counts below 2 give no
    /// columns, so no coin is shown.
    /// </summary>
    private Vector2 getCoinRect(int num)
    {
        int x = 0,y =0;

        if(num >= 10 && num < 40)
        {
            x = num / 10;
            y = 1;
        }
        else if(num >= 40 && num <= 80)
        {
            x = num / 10;
            y = 2;
        }
        else if(num == 9)
        {
            x = num / 2;
            y = 2;
        }
        else if(num < 9)
        {
            x = num / 2;
            y = 1;
        }
        else
        {
            x = 10;
            y = 3;
        }
        
        
        return new Vector2(x, y);
    }

    private Vector3 getPosition(Vector3 from, int indexX,int indexY)
    {
        // Later columns go right and later rows go down from the start slot.
        return new Vector3(from.x + indexX * coinSpaceX, from.y - indexY * coinSpaceY,from.z);
    }

    /// <summary>
    /// Finds the top-left slot so the grid is centred on pos: with spacing 10, three columns start
    /// at -10 (giving -10, 0, 10) and four start at -15 (giving -15, -5, 5, 15). Rows are offset
    /// upward by the same rule, and z is always 0.
    /// </summary>
    private Vector3 getStartPosition(int horizon,int vertical,Vector3 pos)
    {
        var x = 0.0f;
        var y = 0.0f;
        var z = 0.0f;

        if (horizon % 2 != 0)
        {
            x = pos.x -( horizon - 1) / 2 * coinSpaceX;
        }
        else
        {
            x = pos.x - (horizon / 2 - 0.5f) * coinSpaceX;
        }

        if (vertical %2 != 0)
        {
            y = pos.y + (vertical - 1) / 2 * coinSpaceY;
        }
        else
        {
            y = pos.y + (vertical / 2 - 0.5f) * coinSpaceY;
        }
        return new Vector3(x, y, z);
    }
}
