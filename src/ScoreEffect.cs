using UnityEngine;

using QWData;



/// <summary>
/// Pass-through base for score popups; subclasses override play to give the motion.
/// </summary>
public class ScoreEffect : BaseEffect
{
    
	/// <summary>
	/// 初始化,加载预制体后会自动调用此方法，同时传入 sortingLayer, sortingOrder;
	/// </summary>
	/// <param name="parent">Parent.</param>
	/// <param name="sortingLayer">Sorting layer.</param>
	/// <param name="sortingOrder">Sorting order.</param>
	override protected void onAwake ()
	{
		base.onAwake ();
	}

	override public void init (Transform parent, UIDepth.SortingLayerName sortLayer, int order)
	{
		base.init (parent, sortLayer, order);
	}
	/// <summary>
	/// 从from飞行uin id的用户身边,播放一个score分数,飞行结束后释放到触发的对象中,注意,飞行过程中，这个对象的状态是不可以改变的
	/// </summary>
	/// <param name="from">From.</param>
	/// <param name="uin">Uin.</param>
	/// <param name="score">Score.</param>
	override public void play (Vector3 from, uint uin, int score)
	{
		base.play (from, uin, score);
	}
}
