/*
 * A component for pooled net objects whose DestroyNet hands the object straight back to the
 * PoolManager.
 */
using UnityEngine;
using ValbeRo;
using Beebyte.Obfuscator;

/// <summary>
/// 特効スクリプト
/// </summary>
public class Net : MonoBehaviour
{
    
    #region methods

    private void Awake()
    {
    }

    private void HurtFlag()
    {
    }

    [SkipRename]
    private void DestroyNet()
    {
        PoolManager.instance.recycle(gameObject, 0f);
    }

    #endregion
}
