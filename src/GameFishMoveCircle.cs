/*
 * Moves a fish on a circle or spiral around a centre that itself travels along a path, either a
 * straight lerp between two points or an interpolated multi-point path. InitData loads the radius,
 * the angle and their rates from the formation row that matches the fish's index, then sets a
 * starting heading. setPosition advances the centre and accumulates angle and radius from the
 * runtime elapsed since its last call. It also keeps the previous centre, which InitData and
 * setRotation compare against the current one. GetPosition computes the same circle offset for a
 * given time without changing any field.
 */
using System;
using UnityEngine;
using QWData;
using LanvoVex;
using ValbeRo;

public class GameFishMoveCircle : GameFishMove
{

	// 中心点
	private Vector3 _center;
	private Vector3 _preCenter;

	// 半径
	private float _radius;

	// 半径速度
	private float _r_velocity;

	// 角度
	private float _angular;

	// 角度速度
	private float _a_velocity;

	// Run time at the last setPosition, from which angle and radius grow.
	private float _prePositionTime;

    protected override void InitData(DataFish data)
    {
		base.InitData(data);
		// Reset so that the first setPosition measures its elapsed time from runtime zero.
		this._prePositionTime = 0f;
		tDictFormation tDict = null;
		tDictFormation[] tdictFormationArray = ManagerBase<DictManager, IDictManager>.instance.getConfigsById<tDictFormation>(tDictFormation.ItemDefine.FormationID, this._data.formationId);
		// With no config rows, the circle fields are left as they are and no heading is set.
		if (SystemObjectEx.IsNullOrDestroyed(tdictFormationArray))
			return;
		int length = tdictFormationArray.Length;
		for (int index = 0; index < length; ++index)
		{
			if (this._data.index == tdictFormationArray[index].FormationIndex)
			{
				tDict = tdictFormationArray[index];
				break;
			}
		}
		// No row for this fish's index: the same early exit, and no heading is set.
		if (tDict == null)
			return;
		this._radius = tDict.Radius;
		this._r_velocity = tDict.R_Velocity;
		this._angular = tDict.Angle;
		this._a_velocity = tDict.A_Velocity;
		// A starting heading is only set for straight two-point paths.
		if (this._pathSourceList == null || this._pathSourceList.Length != 2)
			return;
		Vector3 v0 = this._pathSourceList[1] - this._pathSourceList[0];
		// When the radius is constant, the centre's last displacement is subtracted from the path
		// direction before it becomes the heading.
		if (tDict.R_Velocity == 0f)
			v0 -= this._center - this._preCenter;
		v0.Normalize();
		Quaternion quaternion = Quaternion.FromToRotation(Vector3.right, v0);
		this._thisTransform.rotation = quaternion;
    }

    protected override Vector3 GetPosition(float curPercent, float time)
    {
		Vector3 vector3 = this._pathSourceList == null ? this._center : this._pathSourceList.Length == 2 ? Vector3.Lerp(this._pathSourceList[0], this._pathSourceList[1], curPercent) : Singleton<MovePathTools>.instance.Interp(this._pathList, curPercent);
		float angular = this._angular + this._a_velocity * time;
		float radius = this._radius + this._r_velocity * time;
		// The angle is in degrees and is converted to radians; the negated cosine puts angle 0 to
		// the left of the centre, e.g. radius 2 at 90 degrees gives centre plus (0, 2); z is
		// always 0.
		return new Vector3(-radius * Mathf.Cos(angular * ((float) Math.PI / 180f)) + vector3.x, radius * Mathf.Sin(angular * ((float) Math.PI / 180f)) + vector3.y, 0.0f);
    }

    protected override void setPosition(float curPercent)
    {
		// Without a path, the centre, angle and radius all stay frozen.
		if (this._pathSourceList == null)
			return;
		this._preCenter = this._center;
		this._center = this._pathSourceList.Length == 2 ? Vector3.Lerp(this._pathSourceList[0], this._pathSourceList[1], curPercent) : Singleton<MovePathTools>.instance.Interp(this._pathList, curPercent);
		// prePos keeps the position from before this move.
		this.prePos = this._thisTransform.position;
		// Angle and radius grow by elapsed time since the last placement, e.g. 30 deg/s over
		// 0.5 s adds 15 degrees.
		this._angular += this._a_velocity * (this._runtime - this._prePositionTime);
		this._radius += this._r_velocity * (this._runtime - this._prePositionTime);
		// Stored so that the next call adds only the time that has passed since now.
		this._prePositionTime = this._runtime;
		this._thisTransform.position = new Vector3(-this._radius * Mathf.Cos(this._angular * ((float)Math.PI / 180f)) + this._center.x, this._radius * Mathf.Sin(this._angular * ((float)Math.PI / 180f)) + this._center.y, 0.0f);
    }

    protected override void setRotation(Vector3 direction)
    {
		if (this._r_velocity == 0f)
			direction.Normalize();
		// Leftward directions are measured from Vector3.left, so the rotation stays within 90
		// degrees of the horizontal axis instead of flipping past it.
		if (direction.x < 0f)
			this._thisTransform.rotation = Quaternion.FromToRotation(Vector3.left, direction);
		else
			this._thisTransform.rotation = Quaternion.FromToRotation(Vector3.right, direction);
		// Only a fixed-angle fish gets the extra flip below.
		if (this._a_velocity != 0f)
			return;
		// The centre moved left since the last setPosition, so the heading is turned by 180
		// degrees about z.
		if (this._center.x - this._preCenter.x < 0f)
		{
			Transform thisTransform = this._thisTransform;
			Vector3 vector3_1 = this._thisTransform.localEulerAngles;
			thisTransform.localEulerAngles = new Vector3(vector3_1.x, vector3_1.y, vector3_1.z - 180f);
		}
    }
}
