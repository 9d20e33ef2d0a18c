/*
 * Builds net objects by fetching a named resource from the GameScene/Net folder through the
 * PoolManager and parenting them under this manager.
 */
using UnityEngine;
using ValbeRo;

/// <summary>
/// ゲーム中特効管理クラス
/// </summary>
public class GameNetMgr : QWMonoBehaviour, IGameNetMgr
{
    private UIDepth _depth;
    #region methods

    private void Awake()
    {
        _depth = gameObject.GetComponent<UIDepth>();
    }

    /// <summary>
    /// 網を作成
    /// </summary>
    /// <param name="resName">リソース名</param>
    /// <returns></returns>
    public Net createNet(string resName)
    {
        // Null or empty names, and resources the pool cannot supply, both give null to the caller.
        if (string.IsNullOrEmpty(resName))
        {
            return null;
        }

        string resPath = string.Format("GameScene/Net/{0}", resName);
        GameObject go = PoolManager.instance.getGameObject(resPath, 20);
        
        if (go == null)
        {
            return null;
        }

        Net fishNet = go.GetComponent<Net>();

        if (fishNet == null)
        {
            // This manager's depth is applied only when Net had to be added here; objects that
            // already carry Net keep their own depth.
            fishNet = go.AddComponent<Net>();

            if (_depth != null)
            {
                go.setDepth(_depth.sortLayerNameKey, _depth.order);
            }
        }

        _transform.addChild(fishNet.gameObject, true);
        return fishNet;
    }

    #endregion
}
