/*
 * A pooled visual effect that, when played, shows its object, hides it after duritation seconds
 * and returns it to the PoolManager. Every play overload funnels into onPlay, so a subclass can
 * override play to set up its visuals and then call onPlay. init attaches the object under a
 * parent and sets its sorting layer and order.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using Beebyte.Obfuscator;

public class BaseEffect : QWMonoBehaviour
{
    [SerializeField]
	public float duritation;
	
    #region method
    /// <summary>
    /// 親を指定する
    /// </summary>
    /// <param name="parent">親ノード</param>
    /// <param name="sortLayer">SortingLayerの名で指定</param>
    /// <param name="order">SortingLayerの中の順序。</param>
    public virtual void init(Transform parent, UIDepth.SortingLayerName sortLayer, int order)
    {
        parent.addChild(gameObject, false);
        gameObject.setDepth(sortLayer, order);
    }

    [SkipRename]
    protected virtual void hide()
    {
        if (this.IsInvoking())
        {
            CancelInvoke();
        }
        // Deactivate first, then hand the object back to the pool with zero delay.
        gameObject.SetActive(false);
		PoolManager.instance.recycle(gameObject, 0f);
    }

    public virtual void play(Vector3 pos, uint uin, int score)
    {
        onPlay();
    }

    public virtual void play(Vector3 from, Vector3 to, object parm = null)
    {
        onPlay();
    }

    public virtual void play(Vector3 pos, object parm = null)
    {
        onPlay();
    }

    public virtual void play(uint uin, int score,int gunLevel)
    {
        onPlay();
    }

    public virtual void play(ISeatInfo seatInfo)
    {
        onPlay();
    }

    protected void onPlay()
    {
        // Cancelling pending calls means replaying restarts the countdown, so an earlier hide
        // cannot cut the new play short.
        if (IsInvoking())
        {
            CancelInvoke();
        }

        Invoke("hide", duritation);

        gameObject.SetActive(true);
    }

    #endregion
}
