/*
 * Moves a fish along a path driven by the scene's shared clock. init loads the path arrays for the
 * fish's path id, then places and orients it. Each onUpdate turns scene time into a path
 * percentage, moves the fish there and re-aims it at most every 0.05 of runtime. Subclasses supply
 * the position and rotation math. When the fish ends, goes negative or is finished, it releases
 * its GameFish component.
 */
using UnityEngine;

public class GameFishMove : MonoBehaviour
{
	[HideInInspector]
	public QWData.ISceneInfo scene {
		get;
		set;
	}

	/// <summary>
	/// Shared by every instance, and used only by the near-end branch of getMovePercent.
	/// </summary>
	protected static float _speedup = 0.3f;

	protected bool _finish;

	public bool isFinished {
		get { return _finish; }
	}
	protected QWData.DataFish _data;
	protected Vector3[] _pathSourceList;
	protected Vector3[] _pathList;
	protected float _runtime = 0;
	private Transform mThisTransform;

	protected Transform _thisTransform {
		get {
			if (mThisTransform == null) {
				mThisTransform = transform;
			}
			return mThisTransform;
		}
	}

	private GameFish _fishObj;

	protected GameFish fishObj {
		get {
			if (_fishObj.IsNullOrDestroyed ()) {
				_fishObj = gameObject.GetComponent<GameFish> ();
			}
			return _fishObj;
		}
	}

	protected float _preRatationtime = 0;
	protected float _duration;
	protected float _curPercent = 0;
	protected uint _pathId;
	protected Vector3 prePos;

	public QWData.DataFish.MoveType moveType {
		get;
		set;
	}

	void Awake ()
	{
		clear ();
	}

	void Start ()
	{
		
	}

	public void onUpdate ()
	{
		if (_finish) {
			release ();
			return;
		}
		
		float percent = getMovePercent ();
		if (percent >= 1) {
			_finish = true;
			release ();
			return;
		}
		if (percent < 0) {
			_finish = true;
			release ();
			return;
		}
		// Percent only moves forward: an equal value skips the update, and a smaller one keeps the
		// fish at its previous percent.
		if (percent > _curPercent) {
			_curPercent = percent;
		} else if (percent == _curPercent) {
			return;
		}

		prePos = _thisTransform.position;
		setPosition (_curPercent);

		if (_runtime - _preRatationtime >= 0.05f) {
			setRotation ();
			_preRatationtime = _runtime;
		}
	}

	public void init (QWData.DataFish data)
	{
		if (data == null) {
			return;
		}
		// Resets first so nothing from a previous fish carries over; clear never touches _finish,
		// so it is set explicitly.
		clear ();
		_pathId = data.pathid;
		_finish = false;
		_data = data;
		_duration = data.duration;

		_pathSourceList = ValbeRo.Singleton<MovePathTools>.instance.getSourcePathList (_pathId);
		_pathList = ValbeRo.Singleton<MovePathTools>.instance.getPathList (_pathId);
		InitData (data);
		InitPositon ();
	}

	protected virtual void InitData (QWData.DataFish data)
	{
	}

	public void clear ()
	{
		_data = null;
		_pathSourceList = null;
		_pathId = 0;
		_curPercent = 0;
		_runtime = 0;
		_pathList = null;
		_duration = 0;
		_preRatationtime = 0;
	}

	//返回当前位置对应钱的移动百分比
	float getMovePercent ()
	{
		// Holds the previous _runtime, not a percent, so the near-end branch can measure the time
		// elapsed since the last call.
		float curPercent = _runtime;
		float percent = 0;

		_runtime = scene.runTime - _data.delay;
		if (_runtime < 0) {
			_runtime = 0;
		}
		float runTime = scene.runTime;

		// Example with delay 2, duration 10 and startPercent 0: scene time 7 gives (7-2)/10 = 0.5,
		// scene time 13 passes 12 and gives 1, and scene time 1 gives -0.1, which onUpdate treats
		// as finished.
		if (_data.delay + _duration < runTime) {
			percent = 1;
		} else if (!scene.nearEndtime) {
			percent = (runTime - _data.delay) / _duration;
			percent += _data.startPercent;
		} else {
			// Near the scene's end time, percent grows from the last value by 0.3 times the
			// elapsed runtime instead of following the clock.
			percent = _curPercent + (_runtime - curPercent) * _speedup;
		}
		
		return percent;
	}

	//初始化
	protected void InitPositon ()
	{
		float lastPercnet = getMovePercent ();
		_curPercent = lastPercnet;
		setPosition (lastPercnet);

		// Samples 0.1 behind in the second half and 0.1 ahead in the first, so the sample point
		// stays within 0..1.
		if (lastPercnet >= 0.5f) {
			Vector3 preStandPos = GetPosition (lastPercnet - 0.1f, -0.1f);
			setRotation (_thisTransform.position - preStandPos);
		} else {
			Vector3 afeterPos = GetPosition (lastPercnet + 0.1f, 0.1f);
			setRotation (afeterPos - _thisTransform.position);
		}

	}

	protected virtual Vector3 GetPosition (float curPercent, float time)
	{
		return Vector3.zero;
	}

	protected virtual void setPosition (float curPercent)
	{
	}

	protected virtual void setRotation ()
	{
		setRotation (_thisTransform.position - prePos);
	}

	protected virtual void setRotation (Vector3 direction)
	{
	}

	protected void release ()
	{
		// clear leaves _finish alone, so it is set here; later onUpdate calls then return before
		// reaching getMovePercent with a null _data.
		clear ();
		_finish = true;
		GameFish fish = gameObject.GetComponent<GameFish> ();
		if (fish != null) {
			fish.Release ();
		}
	}

	void OnDrawGizmos ()
	{
		ValbeRo.Singleton<MovePathTools>.instance.DrawPath (_pathId);
	}

}
