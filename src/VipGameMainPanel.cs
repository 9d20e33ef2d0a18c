using UnityEngine;

/// <summary>
/// vip渔场功能
/// </summary>
public class VipGameMainPanel : NormalGameMainPanel
{
}
