/*
 * Shows ongoing auction items through the base history flow, with its own order.
 */
using System;
using UnityEngine;
using ValbeRo;
using QWData;
using DG.Tweening;
using UnityEngine.UI;

public class AuctionWindowHistoryOnGoing : AuctionWindowHistory
{
    protected override void onAwake()
    {
        base.onAwake();

        type = AuctionItemType.OnGoing;
    }

    protected override int sortDelegate(AuctionItem x, AuctionItem y)
    {
        // When each comparison yields -1, 0 or 1, the doubled countDown term outweighs the index:
        // longer countdowns come first, and ties fall back to ascending index.
        return x.index.CompareTo(y.index) - x.countDown.CompareTo(y.countDown) * 2;
    }
}
