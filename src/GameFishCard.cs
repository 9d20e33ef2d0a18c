/*
 * Plays the configured death effect and sounds when a card fish is caught, shows the ticket
 * amount, then sends the card to the catcher's seat. playCatchEffect stores the seat's lottery
 * point and fires the animator trigger. The animator's onEvent1 callback then calls onMove, which
 * tweens the fish toward that point and calls OnComplete when the tween ends.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using System;
using UnityEngine;

public class GameFishCard : GameFish
{
	[SerializeField]
	public String trigger;

	/// <summary>
	/// Length of the move tween in onMove, in seconds.
	/// </summary>
	public float _moveDuration;

	/// <summary>
	/// playCatchEffect sets this before firing the trigger, so onMove reads the current catcher's
	/// point.
	/// </summary>
	private Vector3 _destPoint;

	private FishAnimator _animator;

	public override void init(DataFish data)
	{
		base.init(data);
		// The animator sits on the child named "body", so init must run before any catch.
		_animator = UITools.find<FishAnimator>(_transform, "body");
	}

	public override void onCatch(uint uin, uint score, int gunLevel)
	{
		if (_dataFishEx != null)
		{
			if (!String.IsNullOrEmpty(_dataFishEx.Effect1))
			{
				playDiedEffect(uin, score, _dataFishEx.Effect1);
			}
			if (!String.IsNullOrEmpty(_dataFishEx.CoinSound))
			{
				playSound(String.Format("hit/{0}", _dataFishEx.CoinSound));
			}
			if (!String.IsNullOrEmpty(_dataFishEx.ScoreSound))
			{
				playSound(String.Format("hit/{0}", _dataFishEx.ScoreSound));
			}
			if (!String.IsNullOrEmpty(_dataFishEx.Sound1))
			{
				playSound(String.Format("fish/{0}", _dataFishEx.Sound1));
			}
			if (!String.IsNullOrEmpty(_dataFishEx.Sound2))
			{
				playSound(String.Format("fish/{0}", _dataFishEx.Sound2));
			}
		}

		// The ticket display gets the config's DynScore, not the score argument.
		ControllerBase<GameController>.instance.showTextMgr.ticketInfoMgr.show(uin, data.config.DynScore, gunLevel);
		playCatchEffect(uin);
		onDead();
	}

	protected override void playCatchEffect(uint uin)
	{
		IRoomUser user = DataModule<DataGame>.instance.room.getUserByUin(uin);
		// If the user or seat is missing, the card neither animates nor moves.
		if (user.IsNullOrDestroyed())
		{
			return;
		}

		ISeatInfo seatInfo = GameController.getUserSeat(user.seat);
		if (seatInfo.IsNullOrDestroyed())
		{
			return;
		}
		_destPoint = seatInfo.LotteryPoint;
		_animator.clear();
		// The move starts only when the triggered animation raises event1, so the card stays put
		// until then.
		_animator.onEvent1 = onMove;
		this._animator.SetTrigger(this.trigger);
	}

	protected void onMove()
	{
		Sequence seq = DOTween.Sequence();
		seq.Append(this._transform.DOMove(this._destPoint, _moveDuration));
		seq.OnComplete(OnComplete);
	}
}
