/*
 * Base for auction table cells: it turns Unity's per-frame Update into a once-per-second onUpdate
 * call and forwards enable and disable to overridable hooks.
 */
using UnityEngine;

public class AuctionWindowCellBase : UITableItemBase
{
    /// <summary>
    /// Wall-clock time of the last onUpdate call; it starts at the default DateTime, so the first
    /// Update after creation always passes the one-second check.
    /// </summary>
    private System.DateTime lastTime;

    protected override void onAwake()
    {
        base.onAwake();
    }

    public override void init(object data)
    {

    }

    public override void show()
    {

    }

    public override void clear()
    {
        
    }

    private void Update()
    {
        var now = System.DateTime.Now;

        if ((now - lastTime).TotalSeconds < 1)
        {
            return;
        }

        lastTime = now;

        onUpdate();
    }

    protected override void onUpdate()
    {

    }

    private void OnEnable()
    {
        onEnable();
    }

    protected virtual void onEnable()
    {

    }

    private void OnDisable()
    {
        onHide();
    }

    protected virtual void onHide()
    {

    }
}
