/*
 * Each frame decides whether a countdown item should be visible, based on the time of the last
 * shot, and adds or recycles a pooled child only when that decision changes.
 */
using UnityEngine;
using ValbeRo;

public class CountDownMgr : MonoBehaviour {

    public static float s_timeout = 60;
    /// <summary>
    /// Holds the visibility last applied, so show acts only on a change and addItem or removeItem
    /// do not run every frame.
    /// </summary>
    bool isShowing = false;
    private long _lastShootTime;
	// Use this for initialization
	void Awake () {

    }
	
	// Update is called once per frame
	void Update () {
        show(canShow());
	}

    bool canShow()
    {
        // A newer shot time is stored and hides the countdown for this frame; since the stored
        // time starts at zero, the first positive shot time also hides it.
        if (GameShootManager.instance.lastShootTime > _lastShootTime)
        {
            _lastShootTime = GameShootManager.instance.lastShootTime;
            return false;
        }
        // Otherwise the countdown shows once the value GlobalTool.timeOut gives for the stored
        // shot time reaches s_timeout.
        float lastShootTime = GlobalTool.timeOut(_lastShootTime);
        return lastShootTime >= s_timeout;

    }
    void show(bool beShow)
    {
        if (isShowing == beShow)
        {
            return;
        }
        isShowing = beShow;



        if (beShow)
        {
            addItem();
        }
        else
        {
            removeItem();
        }
    }

    void addItem()
    {
        GameObject obj = null;
        CountDownItem item = null;
        obj = MonoManagerBase<PoolManager, IPoolManager>.instance.getGameObject("GameScene/CountDown/CountDownItem", 20u);
        UITools.addChild(transform, obj, true);
        obj.SetActive(true);
        item = obj.GetComponent<CountDownItem>();
        if (item == null)
        {
            item = obj.AddComponent<CountDownItem>();
        }
    }

    

    void removeItem()
    {
        foreach (Transform child in this.transform)
        {
            MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(child.gameObject, 0f);
        }
    }
}
