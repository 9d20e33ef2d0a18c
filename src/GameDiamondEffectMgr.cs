/*
 * Plays diamond-gain effects. On FishDiamondEffectNotify it finds the gaining player's seat and
 * the fish that dropped the diamonds. After createDelay seconds it spawns a DiamondEffect at the
 * fish, which shows the amount and moves to the seat's gun point. The event path returns early if
 * the payload, fish or seat is missing, and the public overload can be called directly with
 * positions.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameDiamondEffectMgr : BaseEffectMgr, IGameDiamondEffectMgr
{
  [SerializeField] public float offsetX;
  [SerializeField] public float offsetY;
  [SerializeField] public float createDelay;
    protected override void onStart() {
        base.onStart();

        _resPath = "GameScene/DiamondEffect";
        register(Event_GAME.FishDiamondEffectNotify, PlayEffect);
    }

    public void PlayEffect(int id, object param)
    {
        // A direct cast: a payload of another type throws here instead of reaching the null check.
        FishStructs.protoUserGainMoneyNotify param1 = (FishStructs.protoUserGainMoneyNotify) param;
        if (param1 == null)
          return;
        ISeatInfo seatInfo = GameController.getUserSeat(param1.uin) as ISeatInfo;
        IGameFish gameFish = GameSceneMgr.instance.FishMgr.getFish(param1.fishInsId, false);
        if (SystemObjectEx.IsNullOrDestroyed(gameFish))
          return;
        if (SystemObjectEx.IsNullOrDestroyed(seatInfo))
          return;
        this.PlayEffect(gameFish.position, seatInfo.gunPoint, param1.money, "DiamondEffect");
    }

    public void PlayEffect(Vector3 from, Vector3 To, uint Num, string prefab)
    {
        this.Create(from, To, Num, prefab);
    }

    private void Create(Vector3 from, Vector3 To, uint Num, string prefab)
    {
        this.StartCoroutine(this.CreatePoc(from, To, Num, prefab));
    }

    private IEnumerator CreatePoc(Vector3 from, Vector3 To, uint Num, string prefab)
    {
        // Each call runs its own coroutine, so several effects can wait at once, each delayed by
        // createDelay.
        yield return new WaitForSeconds(this.createDelay);
        GameDiamondEffect effect = this.getEffect<GameDiamondEffect>(prefab);
        if (!SystemObjectEx.IsNullOrDestroyed(effect))
        {
            effect.SetNumber(Num);
            effect._to = To;
            effect.transform.position = from;
            effect.transform.SetAsLastSibling();
            effect.MoveTo();
        }
    }
}
