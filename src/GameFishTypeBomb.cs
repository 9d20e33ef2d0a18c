/*
 * When caught, plays an effect from this fish to each live fish of the configured Target type,
 * then runs the base catch logic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameFishTypeBomb : GameFish
{
	public override void onCatch(uint uin, uint score, int gunLevel)
	{
		List<Vector3> fishPos = getFishPositions(data.config.Target);
		GameController.getSceneMgr().TypeBombEffectMgr.play(this._transform.position, fishPos);
		base.onCatch(uin, score, gunLevel);
	}

	/// <summary>
	/// Destroyed fish are skipped, so the list may be empty.
	/// </summary>
	private List<Vector3> getFishPositions(String target)
	{
		List<IGameFish> Fishes = GameController.getSceneMgr().FishMgr.getTypeFishes(target);
		List<Vector3> fishPos = new List<Vector3>();
		foreach (IGameFish fish in Fishes)
		{
			if (fish.IsNullOrDestroyed())
			{
				continue;
			}
			fishPos.Add(fish.position);
		}
		return fishPos;
	}
}
