/*
 * Delays playing each score effect by one frame and stores the resource folder prefix used by the
 * base manager; playEffect starts a coroutine that yields once and then calls the base playEffect.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;





public class ScoreEffectMgr : BaseEffectMgr, IScoreEffectMgr
{
    /// <summary>
    /// 初始化
    /// </summary>
    override protected void onAwake()
    {
        base.onAwake();
        // Assigned only after base.onAwake has returned.
        _resPath = "GameScene/ScoreEffect/";
    }

	/// <summary>
    /// 播放单个效果
    /// </summary>
    /// <param name="from">From.</param>
    /// <param name="uin">Uin.</param>
    /// <param name="score">Score.</param>
    /// <param name="prefab">Prefab.</param>
	override public void playEffect(Vector3 from, uint uin, int score, string prefab)
	{
        this.StartCoroutine(createProc(from, uin, score, prefab));
	}


    private IEnumerator createProc(Vector3 from, uint uin, int score, string prefab)
    {
        // Waits one frame, so the effect appears on the frame after the request rather than
        // immediately.
        yield return null;
		base.playEffect(from, uin, score, prefab);
    }
}
