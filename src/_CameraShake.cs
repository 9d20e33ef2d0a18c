/*
 * Unity component that reuses the inherited camera shake unchanged and adds a Utilities menu
 * entry.
 */
using System.Runtime.CompilerServices;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("Utilities/Camera Shake")]
public class _CameraShake : ThinksquirrelSoftware.Utilities.CameraShake
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public _CameraShake()
	{
	}
}
