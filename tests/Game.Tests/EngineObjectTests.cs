/*
 * Checks that Object.Destroy counts only once EngineHost.Frame ends the frame. Also checks that
 * FindChild gives null for a missing child unless its flag asks it to create one; the created
 * child hangs under the parent, takes its layer and is found again as the same component.
 */
using UnityEngine;
using QWUI;
using Xunit;

public class EngineObjectTests
{
    [Fact]
    public void DestroyedObjectCountsAsDestroyedOnlyAfterTheFrameEnds()
    {
        GameObject go = new GameObject("doomed");
        Object.Destroy(go);
        // Still false here because the destroy has been asked for but the frame has not ended yet.
        Assert.False(go.IsNullOrDestroyed());
        EngineHost.Frame();
        Assert.True(go.IsNullOrDestroyed());
    }

    [Fact]
    public void FindChildCreatesTheMissingChildOnlyWhenAsked()
    {
        GameObject parent = new GameObject("parent");
        parent.layer = 5;
        Assert.Null(parent.transform.FindChild<QWUIToggle>("child"));

        QWUIToggle made = parent.transform.FindChild<QWUIToggle>("child", true);
        Assert.NotNull(made);
        Assert.Equal(parent.transform, made.transform.parent);
        Assert.Equal(5, made.gameObject.layer);
        Assert.Same(made, parent.transform.FindChild<QWUIToggle>("child"));
        Object.DestroyImmediate(parent);
    }
}
