/*
 * Wraps the Animator on its GameObject, fetched in onAwake, and relays two parameterless callbacks
 * whenever OnEvent1 or OnComplete runs; clear drops both.
 */
using System;
using UnityEngine;
using ValbeRo;

public class FishAnimator : QWMonoBehaviour
{
	private Animator _animator;

	public Action onEvent1;

	public Action onComplete;

	protected override void onAwake()
	{
		base.onAwake();
		this._animator = this._gameObject.GetComponent<Animator>();
	}

	public void clear()
	{
		this.onEvent1 = null;
		this.onComplete = null;
	}

	public void SetTrigger(string trigger)
	{
		this._animator.SetTrigger(trigger);
	}

	protected void OnEvent1()
	{
		// An unset or cleared callback is skipped without error.
		if (this.onEvent1 != null)
		{
			this.onEvent1();
		}
	}

	protected void OnComplete()
	{
		if (this.onComplete != null)
		{
			this.onComplete();
		}
	}
}
