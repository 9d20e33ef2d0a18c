/*
 * Adds coin column effects per seat: one is played by uin, score and gun level, a single effect is
 * removed, or a whole seat is cleared.
 */
using UnityEngine;

public interface ICoinColumnMgr : IBaseEffectMgr
{
	void playEffect(uint uin, int score, int gunLevel);
	void removeEffect(UserSeat seat, CoinColumnEffect effect);
	void clear(UserSeat seat);
}
