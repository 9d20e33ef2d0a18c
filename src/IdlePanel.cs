using UnityEngine;
using ValbeRo;

/// <summary>
/// 首页面
/// </summary>
public class IdlePanel : QWMonoBehaviour {
	/// <summary>
	/// Empty on purpose; the panel has no setup of its own.
	/// </summary>
	void Awake()
	{
	}
}
