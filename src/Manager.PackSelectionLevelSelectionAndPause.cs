/*
 * Runs the menu flow around a level: picking a pack, picking a level in it and showing that
 * level's limits and record, building the track meshes and starting play, and pausing, restarting
 * or leaving a run. Every handler reads and writes shared Manager state, chiefly
 * levelpack_selected (pack codes 1 to 8) and level_selected (1-based, 0 meaning none). loadLevel
 * uses these two values to index the per-pack *_data and *_stat arrays at level_selected - 1. A
 * pack click has to set levelpack_selected before levelPackOnStartClick and
 * levelSelectOnStartClick run, because both read it. doPause is a toggle shared by the pause
 * button, restart and exit, and the last two rely on the allAudioSources list it captured when
 * pausing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public partial class Manager : MonoBehaviour {
	/// <summary>
	/// Selects pack 5 with no lock check, so the continue button is always enabled and any earlier
	/// lock message is cleared.
	/// </summary>
	public void levelPackOnJunkClick() {
		lockedText.text = string.Empty;
		levelPackContinueButton.interactable = true;
		levelpack_selected = 5; // space junk
		clang.Play ();
		if (!levelPackTileText.Equals (null)) {
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "SPACE JUNK";
		}
		// Sets bojatekstaT, bojatekstaG and bojatekstaM to the same opaque colour, given in 0..1
		// channel units: 162/255, 163/255, 142/255 (about 0.635, 0.639, 0.557).
		bojatekstaT.r = 162f/255f;
		bojatekstaT.g = 163f/255f;
		bojatekstaT.b = 142f/255f;
		bojatekstaT.a = 1f;
		bojatekstaG.r = 162f/255f;
		bojatekstaG.g = 163f/255f;
		bojatekstaG.b = 142f/255f;
		bojatekstaG.a = 1f;
		bojatekstaM.r = 162f/255f;
		bojatekstaM.g = 163f/255f;
		bojatekstaM.b = 142f/255f;
		bojatekstaM.a = 1f;
	}

	/// <summary>
	/// Stores pack code 6 even when the pack is locked, so the only thing that blocks going on is
	/// the disabled continue button.
	/// </summary>
	public void levelPackOnArcadeChallengeClick(){
		levelpack_selected = 6; // arcada challenge
		if (!levelPackTileText.Equals (null)) {
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "ARCADE Challenge";
		}
		// The pack counts as locked while the Button component at index 5 is enabled. When locked,
		// the disabled sound plays and continue is turned off; otherwise the clang plays and the
		// lock text is cleared.
		if(levelPackButton[5].enabled){
			disabled.Play ();
			lockedText.text = "You must beat all Arcade levels to unlock challenge";
			levelPackContinueButton.interactable = false;
		}else{
			clang.Play ();
			lockedText.text = string.Empty;
			levelPackContinueButton.interactable = true;
		}
		// All three channels are 202/255 (about 0.792), which gives a grey instead of the
		// 162/163/142 colour the other tiles here use.
		bojatekstaT.r = 202f/255f;
		bojatekstaT.g = 202f/255f;
		bojatekstaT.b = 202f/255f;
		bojatekstaT.a = 1f;
		bojatekstaG.r = 202f/255f;
		bojatekstaG.g = 202f/255f;
		bojatekstaG.b = 202f/255f;
		bojatekstaG.a = 1f;
		bojatekstaM.r = 202f/255f;
		bojatekstaM.g = 202f/255f;
		bojatekstaM.b = 202f/255f;
		bojatekstaM.a = 1f;
	}

	/// <summary>
	/// Uses the same gate as the arcade challenge, here keyed on levelPackButton[6] with pack code
	/// 7.
	/// </summary>
	public void levelPackOnSpeedChallengeClick(){
		levelpack_selected = 7; // speed challenge
		if (!levelPackTileText.Equals (null)) {
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "SPEED Challenge";
		}
		if(levelPackButton[6].enabled){
			disabled.Play ();
			lockedText.text = "You must beat all Speed levels to unlock challenge";
			levelPackContinueButton.interactable = false;
		}else{
			clang.Play ();
			lockedText.text = string.Empty;
			levelPackContinueButton.interactable = true;
		}
		bojatekstaT.r = 162f/255f;
		bojatekstaT.g = 163f/255f;
		bojatekstaT.b = 142f/255f;
		bojatekstaT.a = 1f;
		bojatekstaG.r = 162f/255f;
		bojatekstaG.g = 163f/255f;
		bojatekstaG.b = 142f/255f;
		bojatekstaG.a = 1f;
		bojatekstaM.r = 162f/255f;
		bojatekstaM.g = 163f/255f;
		bojatekstaM.b = 142f/255f;
		bojatekstaM.a = 1f;
	}

	public void levelPackOnRandomClick(){
		levelpack_selected = 8; // random
		if (!levelPackTileText.Equals (null)) {
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "RANDOM";
		}

		// Gated on levelPackButton[7]. The message inserts challengeMileage with no number format,
		// so a value of 100 reads "...a total of 100mi or more to unlock".
		if(levelPackButton[7].enabled){
			disabled.Play ();
			lockedText.text = "Travel any combination of levels for a total of " + string.Format("{0}",challengeMileage) + "mi or more to unlock";
			levelPackContinueButton.interactable = false;
		}else{
			clang.Play ();
			lockedText.text = string.Empty;
			levelPackContinueButton.interactable = true;
		}

		bojatekstaT.r = 162f/255f;
		bojatekstaT.g = 163f/255f;
		bojatekstaT.b = 142f/255f;
		bojatekstaT.a = 1f;
		bojatekstaG.r = 162f/255f;
		bojatekstaG.g = 163f/255f;
		bojatekstaG.b = 142f/255f;
		bojatekstaG.a = 1f;
		bojatekstaM.r = 162f/255f;
		bojatekstaM.g = 163f/255f;
		bojatekstaM.b = 142f/255f;
		bojatekstaM.a = 1f;

		// Runs whether or not the pack is locked, so the random level data is regenerated on every
		// click of this tile.
		InitRandomLevelData();
	}

	public void levelPackOnStartClick(){
		clang.Play ();
		levelPackSelectionPanel.SetActive (false);
		levelSelectionPanel.SetActive (true);

		// Reuses the pack tile caption as the level screen title. level_selected is set to 1
		// before levelSelectShowStat runs so that the first level's stats appear, and then the
		// level buttons are refreshed with argument 1.
		levelSelectTileText.text = levelPackTileText.text;
		level_selected = 1;
		levelSelectShowStat();
		UpdateLevelButtons (1);
	}

	public void levelPackOnBackClick(){
		// Saves player data before leaving the pack screen. It then shows the bottom banner, hides
		// the top one and passes 0 to LoadLevelAsync.
		savePlayerData ();
		clang.Play ();
		levelPackSelectionPanel.SetActive (false);
		if (Admanager.Instance != null) {
			Admanager.Instance.BannerViewBottomShow (true);
			Admanager.Instance.BannerViewTopShow (false);
		}
		LoadLevelAsync (0);
	}

	/// <summary>
	/// Fills the level info panel for the 1-based level_selected. For the array lookups it turns
	/// level_selected into a zero-based index and adds one back at the end, so the field holds the
	/// same value after the call. For example, level 3 reads entry 2 of the pack's data and stat
	/// arrays.
	/// </summary>
	private void levelSelectShowStat(){
		// prikazi statistiku za level_selected nivo
		textMileageLevel.text = "mileage: " + string.Format("{0:0.00}",playerData.mileage) + "mi";
		if (level_selected > 0) {
			level_selected--;
			// These "error" values are only shown when levelpack_selected is outside 1..8. In that
			// case the level name text also keeps its old value.
			string tmpBestTime = "error";
			string tmpNumLives = "error";
			string tmpNumJumps = "error";
			string tmpTimer = "error";
			switch (levelpack_selected) {
			case 1:
				levelSelectLevelNameText.text = learn_data [level_selected].levelname;
				// In every pack a zero means no value. A world_record of 0 shows "no record", and
				// zero lives, jumps or stopwatch time show "unlimited". Otherwise the record is
				// printed with two decimals and each limit through ToString.
				tmpBestTime = (learn_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", learn_stat [level_selected].world_record);
				tmpNumLives = (learn_data [level_selected].no_lives == 0) ? "unlimited" : learn_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (learn_data [level_selected].no_jumps == 0) ? "unlimited" : learn_data [level_selected].no_jumps.ToString ();
				tmpTimer = (learn_data [level_selected].vreme_stoperice == 0) ? "unlimited" : learn_data [level_selected].vreme_stoperice.ToString ();
				break;
			case 2:
				levelSelectLevelNameText.text = arcade_data [level_selected].levelname;
				tmpBestTime = (arcade_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", arcade_stat [level_selected].world_record);
				tmpNumLives = (arcade_data [level_selected].no_lives == 0) ? "unlimited" : arcade_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (arcade_data [level_selected].no_jumps == 0) ? "unlimited" : arcade_data [level_selected].no_jumps.ToString ();
				tmpTimer = (arcade_data [level_selected].vreme_stoperice == 0) ? "unlimited" : arcade_data [level_selected].vreme_stoperice.ToString ();
				break;
			case 3:
				levelSelectLevelNameText.text = speed_data [level_selected].levelname;
				tmpBestTime = (speed_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", speed_stat [level_selected].world_record);
				tmpNumLives = (speed_data [level_selected].no_lives == 0) ? "unlimited" : speed_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (speed_data [level_selected].no_jumps == 0) ? "unlimited" : speed_data [level_selected].no_jumps.ToString ();
				tmpTimer = (speed_data [level_selected].vreme_stoperice == 0) ? "unlimited" : speed_data [level_selected].vreme_stoperice.ToString ();
				break;
			case 4:
				levelSelectLevelNameText.text = thinker_data [level_selected].levelname;
				tmpBestTime = (thinker_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", thinker_stat [level_selected].world_record);
				tmpNumLives = (thinker_data [level_selected].no_lives == 0) ? "unlimited" : thinker_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (thinker_data [level_selected].no_jumps == 0) ? "unlimited" : thinker_data [level_selected].no_jumps.ToString ();
				tmpTimer = (thinker_data [level_selected].vreme_stoperice == 0) ? "unlimited" : thinker_data [level_selected].vreme_stoperice.ToString ();
				break;
			case 5:
				levelSelectLevelNameText.text = junk_data [level_selected].levelname;
				tmpBestTime = (junk_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", junk_stat [level_selected].world_record);
				tmpNumLives = (junk_data [level_selected].no_lives == 0) ? "unlimited" : junk_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (junk_data [level_selected].no_jumps == 0) ? "unlimited" : junk_data [level_selected].no_jumps.ToString ();
				tmpTimer = (junk_data [level_selected].vreme_stoperice == 0) ? "unlimited" : junk_data [level_selected].vreme_stoperice.ToString ();
				break;
			case 6:
				levelSelectLevelNameText.text = arcade_challenge_data [level_selected].levelname;
				tmpBestTime = (arcade_challenge_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", arcade_challenge_stat [level_selected].world_record);
				tmpNumLives = (arcade_challenge_data [level_selected].no_lives == 0) ? "unlimited" : arcade_challenge_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (arcade_challenge_data [level_selected].no_jumps == 0) ? "unlimited" : arcade_challenge_data [level_selected].no_jumps.ToString ();
				tmpTimer = (arcade_challenge_data [level_selected].vreme_stoperice == 0) ? "unlimited" : arcade_challenge_data [level_selected].vreme_stoperice.ToString ();
				break;
			case 7:
				levelSelectLevelNameText.text = speed_challenge_data [level_selected].levelname;
				tmpBestTime = (speed_challenge_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", speed_challenge_stat [level_selected].world_record);
				tmpNumLives = (speed_challenge_data [level_selected].no_lives == 0) ? "unlimited" : speed_challenge_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (speed_challenge_data [level_selected].no_jumps == 0) ? "unlimited" : speed_challenge_data [level_selected].no_jumps.ToString ();
				tmpTimer = (speed_challenge_data [level_selected].vreme_stoperice == 0) ? "unlimited" : speed_challenge_data [level_selected].vreme_stoperice.ToString ();
				break;
			case 8:
				levelSelectLevelNameText.text = random_data [level_selected].levelname;
				tmpBestTime = (random_stat [level_selected].world_record == 0) ? "no record" : string.Format ("{0:0.00}", random_stat [level_selected].world_record);
				tmpNumLives = (random_data [level_selected].no_lives == 0) ? "unlimited" : random_data [level_selected].no_lives.ToString ();
				tmpNumJumps = (random_data [level_selected].no_jumps == 0) ? "unlimited" : random_data [level_selected].no_jumps.ToString ();
				tmpTimer = (random_data [level_selected].vreme_stoperice == 0) ? "unlimited" : random_data [level_selected].vreme_stoperice.ToString ();
				break;
			}

			levelSelectInfoText.text = "Lives: " + tmpNumLives + "          Jumps: " + tmpNumJumps + "          Time: " + tmpTimer + "          Best time: " + tmpBestTime;
			level_selected = level_selected + 1;
		}else{
			// Reached when level_selected is 0 or negative; the info line is emptied and the name
			// reports that no level exists.
			levelSelectInfoText.text = string.Empty;
			levelSelectLevelNameText.text = "No levels found";
		}
	}

	/// <summary>
	/// level is 1-based, as levelSelectShowStat expects; passing 0 shows "No levels found".
	/// </summary>
	public void levelSelectOnClick(int level){
		clang.Play ();
		level_selected = level;
		levelSelectShowStat ();
	}

	private int dajTraku(char tilechar){
		int ret = 0;
		switch (tilechar) {
		case 'R':
			ret = 0;
			break;
		case 'G':
			ret = 1;
			break;
		case 'B':
			ret = 2;
			break;
		case 'A':
			ret = 3;
			break;
		case 'V':
			ret = 4;
			break;
		case 'S':
			ret = 5;
			break;
		case 'W':
			ret = 6;
			break;
		case 'J':
			ret = 7;
			break;
		case 'M':
			ret = 8;
			break;
		case 'I':
			ret = 9;
			break;
		}
		return ret;
	}

	/// <summary>
	/// Sets the shared pack code and 1-based level, then builds that level through the
	/// parameterless overload.
	/// </summary>
	public bool loadLevel(int lps, int ls){
		level_selected = ls;
		levelpack_selected = lps;
		return loadLevel();
	}

	/// <summary>
	/// Builds the selected level's track and copies its settings into the game fields. It returns
	/// false right away when level_selected is 0, when only najnizatacka has been reset. It also
	/// returns false when the level's filename is empty. It returns true once the layer meshes and
	/// the collider are built.
	/// </summary>
	public bool loadLevel(){
		najnizatacka = 10;
		if (level_selected == 0)
			return false;
		// The data arrays are zero-based, so level 1 is entry 0. n is the count of tile
		// characters, and each character becomes one track layer.
		int lvl_found = level_selected - 1;
		int f = 1;
		int n = 0;
		switch (levelpack_selected) {
		case 1: // saviti put
			n = learn_data [lvl_found].tileChar.Length;
			// Skybox indices: packs 1 to 4 use 0 to 3, pack 5 uses 5, packs 6 and 7 reuse the
			// skyboxes of 2 and 3, and only pack 8 uses index 4.
			RenderSettings.skybox = skyboxes [0];
			break;
		case 2: // fansi put
			n = arcade_data [lvl_found].tileChar.Length;
			RenderSettings.skybox = skyboxes [1];
			break;
		case 3: // brzometar 2000
			n = speed_data [lvl_found].tileChar.Length;
			RenderSettings.skybox = skyboxes [2];
			break;
		case 4: // promisli
			n = thinker_data [lvl_found].tileChar.Length;
			RenderSettings.skybox = skyboxes [3];
			break;
		case 5: // svemirski otpad
			n = junk_data [lvl_found].tileChar.Length;
			RenderSettings.skybox = skyboxes [5];
			break;
		case 6: // fansi exp
			n = arcade_challenge_data [lvl_found].tileChar.Length;
			RenderSettings.skybox = skyboxes [1];
			break;
		case 7: // brzometar exp
			n = speed_challenge_data [lvl_found].tileChar.Length;
			RenderSettings.skybox = skyboxes [2];
			break;
		case 8: // random
			n = random_data [lvl_found].tileChar.Length;
			RenderSettings.skybox = skyboxes [4];
			break;
		}

		// Hides every track object before building, so layers from a previously loaded level don't
		// stay visible. TrackNaopako needs at least as many entries as Track.
		for (int i = 0; i < Track.Length; i++) {
			Track [i].SetActive (false);
			TrackNaopako [i].SetActive (false);
			ColliderTrack.SetActive (false);
		}
		string levelFile = string.Empty;
		float tmpcurved = 0f;
		// Copies the level's limits, file, stretch, curve and ball physics values into the fields
		// that the game reads once play starts.
		switch (levelpack_selected) {
		case 1:
			numberOfJumps = learn_data [lvl_found].no_jumps;
			numberOfLives = learn_data [lvl_found].no_lives;
			inicijalnaStoperica = learn_data [lvl_found].vreme_stoperice;
			levelFile = learn_data [lvl_found].filename;
			trackStretch = learn_data [lvl_found].stretch_z;
			levelName = learn_data [lvl_found].levelname;
			// bestTime follows the same rule as the level select panel: a world_record of 0 shows
			// "no record".
			bestTime = (learn_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", learn_stat [lvl_found].world_record);
			tmpcurved = learn_data [lvl_found].curved;
			d_mass = learn_data [lvl_found].mass;
			d_drag = learn_data [lvl_found].drag;
			d_angularDrag = learn_data [lvl_found].angularDrag;
			d_movePower = learn_data [lvl_found].movePower;
			d_useTorque = learn_data [lvl_found].useTorque;
			d_maxAngularVelocity = learn_data [lvl_found].maxAngularVelocity;
			d_jumpPower = learn_data [lvl_found].jumpPower;
			break;
		case 2:
			numberOfJumps = arcade_data [lvl_found].no_jumps;
			numberOfLives = arcade_data [lvl_found].no_lives;
			inicijalnaStoperica = arcade_data [lvl_found].vreme_stoperice;
			levelFile = arcade_data [lvl_found].filename;
			trackStretch = arcade_data [lvl_found].stretch_z;
			levelName = arcade_data [lvl_found].levelname;
			bestTime = (arcade_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", arcade_stat [lvl_found].world_record);
			tmpcurved = arcade_data [lvl_found].curved;
			d_mass = arcade_data [lvl_found].mass;
			d_drag = arcade_data [lvl_found].drag;
			d_angularDrag = arcade_data [lvl_found].angularDrag;
			d_movePower = arcade_data [lvl_found].movePower;
			d_useTorque = arcade_data [lvl_found].useTorque;
			d_maxAngularVelocity = arcade_data [lvl_found].maxAngularVelocity;
			d_jumpPower = arcade_data [lvl_found].jumpPower;
			break;
		case 3:
			numberOfJumps = speed_data [lvl_found].no_jumps;
			numberOfLives = speed_data [lvl_found].no_lives;
			inicijalnaStoperica = speed_data [lvl_found].vreme_stoperice;
			levelFile = speed_data [lvl_found].filename;
			trackStretch = speed_data [lvl_found].stretch_z;
			levelName = speed_data [lvl_found].levelname;
			bestTime = (speed_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", speed_stat [lvl_found].world_record);
			tmpcurved = speed_data [lvl_found].curved;
			d_mass = speed_data [lvl_found].mass;
			d_drag = speed_data [lvl_found].drag;
			d_angularDrag = speed_data [lvl_found].angularDrag;
			d_movePower = speed_data [lvl_found].movePower;
			d_useTorque = speed_data [lvl_found].useTorque;
			d_maxAngularVelocity = speed_data [lvl_found].maxAngularVelocity;
			d_jumpPower = speed_data [lvl_found].jumpPower;
			break;
		case 4:
			numberOfJumps = thinker_data [lvl_found].no_jumps;
			numberOfLives = thinker_data [lvl_found].no_lives;
			inicijalnaStoperica = thinker_data [lvl_found].vreme_stoperice;
			levelFile = thinker_data [lvl_found].filename;
			trackStretch = thinker_data [lvl_found].stretch_z;
			levelName = thinker_data [lvl_found].levelname;
			bestTime = (thinker_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", thinker_stat [lvl_found].world_record);
			tmpcurved = thinker_data [lvl_found].curved;
			d_mass = thinker_data [lvl_found].mass;
			d_drag = thinker_data [lvl_found].drag;
			d_angularDrag = thinker_data [lvl_found].angularDrag;
			d_movePower = thinker_data [lvl_found].movePower;
			d_useTorque = thinker_data [lvl_found].useTorque;
			d_maxAngularVelocity = thinker_data [lvl_found].maxAngularVelocity;
			d_jumpPower = thinker_data [lvl_found].jumpPower;
			break;
		case 5:
			numberOfJumps = junk_data [lvl_found].no_jumps;
			numberOfLives = junk_data [lvl_found].no_lives;
			inicijalnaStoperica = junk_data [lvl_found].vreme_stoperice;
			levelFile = junk_data [lvl_found].filename;
			trackStretch = junk_data [lvl_found].stretch_z;
			levelName = junk_data [lvl_found].levelname;
			bestTime = (junk_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", junk_stat [lvl_found].world_record);
			tmpcurved = junk_data [lvl_found].curved;
			d_mass = junk_data [lvl_found].mass;
			d_drag = junk_data [lvl_found].drag;
			d_angularDrag = junk_data [lvl_found].angularDrag;
			d_movePower = junk_data [lvl_found].movePower;
			d_useTorque = junk_data [lvl_found].useTorque;
			d_maxAngularVelocity = junk_data [lvl_found].maxAngularVelocity;
			d_jumpPower = junk_data [lvl_found].jumpPower;
			break;
		case 6:
			numberOfJumps = arcade_challenge_data [lvl_found].no_jumps;
			numberOfLives = arcade_challenge_data [lvl_found].no_lives;
			inicijalnaStoperica = arcade_challenge_data [lvl_found].vreme_stoperice;
			levelFile = arcade_challenge_data [lvl_found].filename;
			trackStretch = arcade_challenge_data [lvl_found].stretch_z;
			levelName = arcade_challenge_data [lvl_found].levelname;
			bestTime = (arcade_challenge_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", arcade_challenge_stat [lvl_found].world_record);
			tmpcurved = arcade_challenge_data [lvl_found].curved;
			d_mass = arcade_challenge_data [lvl_found].mass;
			d_drag = arcade_challenge_data [lvl_found].drag;
			d_angularDrag = arcade_challenge_data [lvl_found].angularDrag;
			d_movePower = arcade_challenge_data [lvl_found].movePower;
			d_useTorque = arcade_challenge_data [lvl_found].useTorque;
			d_maxAngularVelocity = arcade_challenge_data [lvl_found].maxAngularVelocity;
			d_jumpPower = arcade_challenge_data [lvl_found].jumpPower;
			break;
		case 7:
			numberOfJumps = speed_challenge_data [lvl_found].no_jumps;
			numberOfLives = speed_challenge_data [lvl_found].no_lives;
			inicijalnaStoperica = speed_challenge_data [lvl_found].vreme_stoperice;
			levelFile = speed_challenge_data [lvl_found].filename;
			trackStretch = speed_challenge_data [lvl_found].stretch_z;
			levelName = speed_challenge_data [lvl_found].levelname;
			bestTime = (speed_challenge_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", speed_challenge_stat [lvl_found].world_record);
			tmpcurved = speed_challenge_data [lvl_found].curved;
			d_mass = speed_challenge_data [lvl_found].mass;
			d_drag = speed_challenge_data [lvl_found].drag;
			d_angularDrag = speed_challenge_data [lvl_found].angularDrag;
			d_movePower = speed_challenge_data [lvl_found].movePower;
			d_useTorque = speed_challenge_data [lvl_found].useTorque;
			d_maxAngularVelocity = speed_challenge_data [lvl_found].maxAngularVelocity;
			d_jumpPower = speed_challenge_data [lvl_found].jumpPower;
			break;
		case 8: // random
			numberOfJumps = random_data [lvl_found].no_jumps;
			numberOfLives = random_data [lvl_found].no_lives;
			inicijalnaStoperica = random_data [lvl_found].vreme_stoperice;
			levelFile = random_data [lvl_found].filename;
			trackStretch = random_data [lvl_found].stretch_z;
			levelName = random_data [lvl_found].levelname;
			bestTime = (random_stat [lvl_found].world_record == 0) ? "no record" : string.Format ("{0:0.00}", random_stat [lvl_found].world_record);
			tmpcurved = random_data [lvl_found].curved;
			d_mass = random_data [lvl_found].mass;
			d_drag = random_data [lvl_found].drag;
			d_angularDrag = random_data [lvl_found].angularDrag;
			d_movePower = random_data [lvl_found].movePower;
			d_useTorque = random_data [lvl_found].useTorque;
			d_maxAngularVelocity = random_data [lvl_found].maxAngularVelocity;
			d_jumpPower = random_data [lvl_found].jumpPower;
			break;
		}
		bool ret;
		char tc = '.';
		float flat = 0;
		int tl;

		// ypos is the base height for the first layer, and each later layer is one unit higher.
		// Any string from GetLevelPackSelected other than "1" to "8" keeps 3.0.
		float ypos = 3.0f;
		switch (GetLevelPackSelected ()) {
		case "1":
			ypos = 3.0f;
			break;
		case "2":
			ypos = 3.0f;
			break;
		case "3":
			ypos = 0.6f;
			break;
		case "4":
			ypos = 2.0f;
			break;
		case "5":
			ypos = 4.0f;
			break;
		case "6":
			ypos = 3.0f;
			break;
		case "7":
			ypos = 0.6f;
			break;
		case "8":
			ypos = 4.0f;
			break;
		}
		// An empty filename skips all mesh building and makes the result false, but the banners
		// and stopwatch below are still updated.
		if (levelFile != string.Empty) {
			// For layer p, the character chooses the slot, the height is ypos + p and the last
			// argument is 0.015 * (p + 1). For example, with ypos 3.0, p = 2 builds at 5.0 with
			// 0.045.
			for (int p = 0; p < n; p++) {
				switch (levelpack_selected) { // particular level selected
				case 1:
					tc = learn_data [lvl_found].tileChar [p];
					flat = learn_data [lvl_found].flat [p];
					break;
				case 2:
					tc = arcade_data [lvl_found].tileChar [p];
					flat = arcade_data [lvl_found].flat [p];
					break;
				case 3:
					tc = speed_data [lvl_found].tileChar [p];
					flat = speed_data [lvl_found].flat [p];
					break;
				case 4:
					tc = thinker_data [lvl_found].tileChar [p];
					flat = thinker_data [lvl_found].flat [p];
					break;
				case 5:
					tc = junk_data [lvl_found].tileChar [p];
					flat = junk_data [lvl_found].flat [p];
					break;
				case 6:
					tc = arcade_challenge_data [lvl_found].tileChar [p];
					flat = arcade_challenge_data [lvl_found].flat [p];
					break;
				case 7:
					tc = speed_challenge_data [lvl_found].tileChar [p];
					flat = speed_challenge_data [lvl_found].flat [p];
					break;
				case 8:
					tc = random_data [lvl_found].tileChar [p];
					flat = random_data [lvl_found].flat [p];
					break;
				}

				tl = dajTraku (tc);
				// If two characters in one level map to the same slot, the later layer rebuilds
				// that slot's mesh over the earlier one.
				Track [tl].GetComponent<tiles> ().BuildMesh (f, levelFile, tc, flat, tmpcurved, false, ypos + p, 0.015f * (p + 1));
				// The texture repeats 2.57 times across the track, and its repeat along the track
				// grows with length. With trackLenght * trackStretch = 2048, the Y tiling is
				// currTilingY[tl] * 2.
				Track [tl].GetComponent<MeshRenderer> ().material.mainTextureScale = new Vector2 (2.57f, currTilingY [tl] * ((trackLenght * trackStretch) / 1024f));
				Track [tl].SetActive (true);
				// Builds the same layer into TrackNaopako, with the one difference that the
				// boolean argument is true instead of false.
				TrackNaopako [tl].GetComponent<tiles> ().BuildMesh (f, levelFile, tc, flat, tmpcurved, true, ypos+p, 0.015f * (p + 1));
				TrackNaopako [tl].GetComponent<MeshRenderer> ().material.mainTextureScale = new Vector2 (2.57f, currTilingY [tl] * ((trackLenght*trackStretch) / 1024f));
				TrackNaopako [tl].SetActive (true);
			}

			// The collider mesh is built once from the same file after all layers, using '!' and
			// zeros for the per-layer arguments, and only then is it activated.
			ColliderTrack.GetComponent<tiles> ().BuildMesh (f, levelFile, '!', 0f, 0f, false, 0, 0);
			ColliderTrack.SetActive (true);
			ret = true;
		} else {
			ret = false;
		}

		// Places the finish banner 11 units before the end of the stretched track. With
		// trackLenght * trackStretch = 500, z becomes 489. The start banner only changes height
		// and keeps its z.
		Vector3 dajse = finishBanner.transform.position;
		dajse.z = trackLenght * trackStretch - 11.0f;
		dajse.y = finishBannerHeight;
		finishBanner.transform.position = dajse;

		dajse = startBanner.transform.position;
		dajse.y = startBannerHeight;
		startBanner.transform.position = dajse;

		// Both banners are scaled in x by trackWidth / 12, so a width of 24 doubles them.
		finishBanner.transform.localScale = new Vector3 (trackWidth/12.0f, 1, 1f);
		startBanner.transform.localScale = new Vector3 (trackWidth/12.0f, 1, 1f);

		// Saves the stopwatch value taken from the level data. This runs even when the result is
		// false.
		originalInicijalnaStoperica = inicijalnaStoperica;

		return ret;
	}
	/// <summary>
	/// Starts play only when loadLevel succeeds. On false the click only plays the sound and the
	/// level screen stays open.
	/// </summary>
	public void levelSelectOnStartClick(){
		clang.Play ();
		if (loadLevel ()) {
			pickupsContainer.GetComponent <PickupContainerManager> ().LoadAddOns (levelpack_selected, level_selected);
			pickupsContainer.GetComponent <PickupContainerManager> ().UnloadAddOns ();
			levelSelectionPanel.SetActive (false);
			levelPackMusic.Stop ();
			inGameMusic.Play ();
			particles.SetActive (false);
			trailblazerGame.SetActive (true);
			gameUIPanel.SetActive (true);
			pausebutton.SetActive (true);

			// postavi osetljivost steanje
			tiltInput.GetComponent<UnityStandardAssets.CrossPlatformInput.TiltInput>().fullTiltAngle = playerData.tiltSensitivity;
			// With tilt on, both on-screen controls get trebalinam false and the tilt input gets
			// true; with tilt off it is the reverse. Exactly one input style is marked in either
			// case.
			if (playerData.tilt) {
				LeftControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam> ().trebalinam = false;
				RightControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam> ().trebalinam = false;
				tiltInput.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam> ().trebalinam = true;
			} else {
				LeftControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam> ().trebalinam = true;
				RightControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam> ().trebalinam = true;
				tiltInput.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam> ().trebalinam = false;
			}
			// Setting MobileControl inactive and then active again after the message makes Unity
			// run OnDisable and OnEnable on its components once the new trebalinam flags are in
			// place.
			MobileControl.SendMessage ("EnableControlRig", true);
			MobileControl.SetActive (false);
			MobileControl.SetActive (true);

			// The doJunk argument depends on the pack: -1 for pack 5, 3 for pack 1, 6 for packs 2
			// and 6, 12 for packs 3 and 7, and 4 for pack 4. Pack 8 gets -1 only when the random
			// draw is above 0.5; otherwise no later branch matches 8 and doJunk is not called.
			if (levelpack_selected == 5) { // svemirski otpad
				doJunk (-1);
			} else if (levelpack_selected == 8 && UnityEngine.Random.Range(0f,1f) > 0.5f) { // random
				doJunk (-1);
			}else if (levelpack_selected == 1 ){ // saviti put
				doJunk (3);
			}else if (levelpack_selected == 2 || levelpack_selected == 6){
				doJunk (6);
			}else if (levelpack_selected == 3 || levelpack_selected == 7){
				doJunk (12);
			}else if (levelpack_selected == 4){
				doJunk (4);
			}
			// Hides the top banner before asking for the interstitial.
			if (Admanager.Instance != null) {
				Admanager.Instance.BannerViewTopShow (false);
			}
			if (Admanager.Instance != null) {
				Admanager.Instance.ShowInterstitial ();
			}
			rankGameObject.SetActive (false);
			// StartujIgru is sent last, after the track, controls and junk are all set up.
			player.SendMessage ("StartujIgru");
		}
	}

	public void levelSelectOnBackClick(){
		clang.Play ();
		// Returns to the pack panel and runs setLockedLevels again, so the lock state matches the
		// player's current progress.
		levelSelectionPanel.SetActive (false);
		levelPackSelectionPanel.SetActive (true);
		setLockedLevels ();
		if (Admanager.Instance != null) {
			Admanager.Instance.ShowInterstitial ();
		}
	}

	public void onPauseRestartClick(){
		// Used from the pause menu. undoJunk clears the previous run's junk first, then doJunk
		// picks it again by the same per-pack rule as levelSelectOnStartClick, with a fresh random
		// draw for pack 8.
		undoJunk ();
		// allAudioSources is the list doPause captured when pausing. Only sources tagged "SoundFX"
		// are stopped here; the rest stay paused until doPause resumes them.
		foreach (AudioSource audio in allAudioSources) {
			if (audio.tag == "SoundFX") {
				audio.Stop ();
			}
		}
		clang.Play ();
		if (levelpack_selected == 5) { // svemirski otpad
			doJunk (-1);
		} else if (levelpack_selected == 8 && UnityEngine.Random.Range(0f,1f) > 0.5f) { // random
			doJunk (-1);
		}else if (levelpack_selected == 1 ){ // saviti put
			doJunk (3);
		}else if (levelpack_selected == 2 || levelpack_selected == 6){
			doJunk (6);
		}else if (levelpack_selected == 3 || levelpack_selected == 7){
			doJunk (12);
		}else if (levelpack_selected == 4){
			doJunk (4);
		}
		if (Admanager.Instance != null) {
			Admanager.Instance.BannerViewTopShow (false);
		}
		rankGameObject.SetActive (false);
		pickupsContainer.GetComponent <PickupContainerManager> ().UnloadAddOns ();
		// StartujIgru is sent while Time.timeScale is still 0. The closing doPause flips isPaused
		// back to false, which restores timeScale 1 and unpauses the captured sources.
		player.SendMessage ("StartujIgru");
		doPause ();
	}

	public void onPauseExitClick(){
		if (Admanager.Instance != null) {
			Admanager.Instance.ShowInterstitial ();
		}
		undoJunk ();
		// Needs an object tagged "kontejner" in the scene. Each of its children is passed to
		// Destroy, which Unity carries out at the end of the frame.
		Transform trazi = GameObject.FindGameObjectWithTag("kontejner").transform;
		foreach (Transform child in trazi) {
			Destroy(child.gameObject);
		}

		foreach (AudioSource audio in allAudioSources) {
			if (audio.tag == "SoundFX") {
				audio.Stop ();
			}
		}

		clang.Play ();
		// Saves player data before the game objects and panels are torn down.
		savePlayerData ();
		pickupsContainer.GetComponent <PickupContainerManager> ().UnloadAddOns ();
		pickupsContainer.GetComponent <PickupContainerManager> ().GC ();
		trailblazerGame.SetActive (false);
		gameUIPanel.SetActive (false);
		pausebutton.SetActive (false);
		if (!levelPackMusic.Equals (null)) {
			levelPackMusic.Play ();
		}
		if (!inGameMusic.Equals (null)) {
			inGameMusic.Stop ();
		}
		levelSelectionPanel.SetActive (true);
		// This doPause call leaves the pause state, so timeScale goes back to 1 and warpParticles
		// is turned on. The next line turns warpParticles off again, so the two lines must stay in
		// this order.
		doPause();
		warpParticles.SetActive (false);
		// Refreshes the level buttons with argument 2, shows the particles, top banner and rank
		// object again, and re-runs setLockedLevels.
		UpdateLevelButtons (2);
		particles.SetActive (true);
		if (Admanager.Instance != null) {
			Admanager.Instance.BannerViewTopShow (true);
		}
		rankGameObject.SetActive (true);
		setLockedLevels ();
	}

	public void onPauseOptionsClick(){
		clang.Play ();
		// Copies the current settings into the options controls before the pause menu is swapped
		// for the options menu.
		optionsName.text = playerData.playerName;
		sliderMusic.value = playerData.musicVol;
		sliderSound.value = playerData.soundVol;
		toogleTilt.isOn = playerData.tilt;
		// Maps tilt sensitivity into the slider's 0..1 range between minSens and maxSens. For
		// example, minSens 10, maxSens 50 and a sensitivity of 30 give 0.5.
		sliderSensitivity.value = (playerData.tiltSensitivity - minSens) / (maxSens - minSens);
		pausemenuPanel.SetActive (false);
		optionsMenu.SetActive (true);
	}

	public void doPause(){
		clang.Play ();
		// Toggles the pause state, so one call pauses and the next one resumes.
		isPaused = !isPaused;
		if (isPaused) {
			if (Admanager.Instance != null) {
				Admanager.Instance.BannerViewTopShow (true);
			}
			warpParticles.SetActive (false);
			pausemenuPanel.SetActive (true);
			// While pausing, it rebuilds allAudioSources from every active AudioSource and pauses
			// them all. pauseMenuMusic only starts after this bulk pause, so the pause does not
			// silence it.
			allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];
			foreach (AudioSource audio in allAudioSources) {
				audio.Pause ();
			}
			pauseMenuMusic.Play ();
			// A timeScale of 0 stops physics and time-scaled updates while the game is paused.
			Time.timeScale = 0;
		} else {
			if (Admanager.Instance != null) {
				Admanager.Instance.BannerViewTopShow (false);
			}
			pausemenuPanel.SetActive (false);
			warpParticles.SetActive (true);
			Time.timeScale = 1;
			// Resumes only the sources captured when pausing, not a fresh search, so a source
			// added during the pause is not unpaused here.
			foreach (AudioSource audio in allAudioSources) {
				audio.UnPause ();
			}
			pauseMenuMusic.Stop ();
		}
	}

	public void OnSoundValueChanged ()
	{
		// Stores the value and applies the volumes. clickAudio plays only when it is idle, so
		// dragging the slider does not restart the sample on every change event.
		playerData.soundVol = sliderSound.value;
		setSoundVolumes ();

		if (!clickAudio.isPlaying) {
			clickAudio.Play ();
		}
	}

	public void OnMusicValueChanged ()
	{
		// Stores the music volume and reapplies all volumes, without the sample sound the sound
		// slider plays.
		playerData.musicVol = sliderMusic.value;
		setSoundVolumes ();
	}
}
