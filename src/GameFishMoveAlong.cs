/*
 * Positions the fish either by a straight Lerp between two source points or by
 * MovePathTools.Interp over a smoothed path of more than four points. Rotation turns Vector3.right
 * toward the heading, with an extra flip for FromRight paths.
 */
using UnityEngine;

public class GameFishMoveAlong : GameFishMove
{
	FishText _fishText;
	MovePathTools.MoveDirect _dir;
	protected override void InitData (QWData.DataFish data)
	{
		_fishText = gameObject.GetComponent<FishText> ();

		_dir = ValbeRo.Singleton<MovePathTools>.instance.getPathDirect (data.pathid);
		base.InitData (data);
	}

	protected override Vector3 GetPosition (float curPercent, float time)
	{
		if (_pathSourceList != null && _pathSourceList.Length == 2)
			return Vector3.Lerp (_pathSourceList [0], _pathSourceList [1], curPercent);
		else if (_pathList != null && _pathList.Length > 4)
			return ValbeRo.Singleton<MovePathTools>.instance.Interp (_pathList, curPercent);
		return Vector3.zero;
	}

	protected override void setPosition (float curPercent)
	{
		// A missing or one-point source path is released. Three or more source points with a short
		// smoothed path leave the position unchanged.
		if (_pathSourceList == null) {
			release ();
			return;
		} else if (_pathSourceList.Length == 2)
			_thisTransform.position = Vector3.Lerp (_pathSourceList [0], _pathSourceList [1], curPercent);
		else if (_pathList != null && _pathList.Length > 4)
			_thisTransform.position = ValbeRo.Singleton<MovePathTools>.instance.Interp (_pathList, curPercent);
		else if (_pathSourceList.Length < 2) {
			release ();
			return;
		}
	}

	protected override void setRotation (Vector3 direction)
	{
		direction.Normalize ();
		Quaternion rotat = Quaternion.FromToRotation (Vector3.right, direction);
		// Both values are the half-turn about Y that FromToRotation gives for a heading opposite
		// Vector3.right. It is swapped for a half-turn about Z, which also points right to left
		// but keeps the Z axis.
		if (rotat == new Quaternion (0, 1, 0, 0)) {
			rotat = new Quaternion (0, 0, 1, 0);
		} else if (rotat == new Quaternion (0, -1, 0, 0)) {
			rotat = new Quaternion (0, 0, 1, 0);
		}
		_thisTransform.rotation = rotat;
		// FromRight paths get a further half-turn about local X, plus 180 about local Y when the
		// fish shows text.
		if (_dir == MovePathTools.MoveDirect.FromRight) {
			//兼容固定掉落物上的文字，操蛋的策划
			if (_fishText.IsNullOrDestroyed () || !_fishText.useText) {
				_thisTransform.Rotate (180, 0, 0);
			} else {
				_thisTransform.Rotate (180, 180, 0);
			}
		}
	}
}
