/*
 * Sound contract: a mute flag, separate background and effect volumes, and play calls for game, UI
 * and background sounds, with volume defaulting to 1.
 */
using UnityEngine;

namespace ValbeRo {
	public interface ISoundManager {
		bool isMute{ get; set; }
		float backVolume{ get; set; }
		float effectVolume{ get; set; }
		void playGame(string name, float volume = 1);
		void playUI(string name, float volume = 1);
		void playBg(string name, float volume = 1);
	}
}
