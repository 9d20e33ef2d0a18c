/*
 * Fills a level-up popup with the new level, the reward amount and a localized caption after the
 * base effect plays at the given position.
 */
using UnityEngine;
using UnityEngine.UI;

using ValbeRo;
using QWData;
public class LevelUpEffect : BaseEffect
{
	private Text levelText;
	private Text rewardText;
	private Text congratulationsText;
	private GameObject rewardGold;

	protected override void onAwake()
	{
		levelText = UITools.findChild<Text>(_transform, "LevelUp/Level");
		rewardText = UITools.findChild<Text>(_transform, "LevelUp/Num");
		rewardGold = _transform.FindChild("LevelUp/Gold").gameObject;
		congratulationsText = UITools.findChild<Text>(_transform, "LevelUp/Label");
	}

	public override void play(Vector3 pos, uint level, int score)
	{
		base.play(pos, level, score);
		levelText.text = string.Format("{0}", level);
		rewardText.text = string.Format("{0}", score);
		// A reward of 0 or less, as sent by LevelUpEffectMgr.playEffect(uint), hides both the
		// amount and the gold icon.
		rewardText.gameObject.SetActive(score > 0);
		rewardGold.SetActive(score > 0);
		congratulationsText.text = LanguageManager.getValue(150601);
	}
}
