using UnityEngine;

public static class GameObjectEx
{
    /// <summary>
    /// UITools.setDepth in extension form.
    /// </summary>
    public static void setDepth(this GameObject gameObject, UIDepth.SortingLayerName sortLayer, int layer)
    {
        UITools.setDepth(gameObject, sortLayer, layer);
    }
}
