/*
 * Loads or seeds the per-pack level statistics and prepares the level-pack menu for the Manager
 * component. Start runs first: it sets up rank names, control positions, per-level data objects
 * and hidden panels, then calls loadlevelsStat, InitLevelData and setLockedLevels in that order,
 * so the stat arrays and data objects exist before levels are counted. Each pack keeps a
 * statistics array read from its own .dat file under Application.persistentDataPath, or filled
 * with default records and saved when that file is absent. setLockedLevels turns those arrays into
 * completion counters, star images, a rank title and button states. The pack click handlers store
 * the chosen pack in levelpack_selected and restyle the tile text, and LoadLevelAsync drives a
 * loading bar from a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

public partial class Manager : MonoBehaviour {

	/// <summary>
	/// Runs the same load-or-seed step for eight packs in a fixed order. When a pack's file exists,
	/// BinaryFormatter replaces the whole array with the saved one, so its length becomes whatever
	/// was written; setLockedLevels later reads indices 0 to 47 of every array, so a saved array
	/// shorter than 48 entries fails there. When the file is missing, entries are changed in place,
	/// which needs the field to already hold at least 48 entries, and the seeded array is saved at
	/// once.
	/// </summary>
	public void loadlevelsStat() { 

		if(File.Exists(Application.persistentDataPath + "/learn.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/learn.dat", FileMode.Open);
			learn_stat = (LearnStatistics[])bf.Deserialize(file);
			file.Close();
		} else {
			// Clears all 48 slots first, so every slot past the seeded ones keeps done false and a
			// record of 0.
			for(int i = 0; i < 48; i++) {
				learn_stat[i].done = false;
				learn_stat[i].world_record = 0;
			}

			// Default records exist only for indices 0 to 35; indices 36 to 47 keep the 0 set by
			// the loop above.
			learn_stat[0].world_record = 18.02f;
			learn_stat[1].world_record = 18.42f;	
			learn_stat[2].world_record = 17.05f;
			learn_stat[3].world_record = 16.85f;
			learn_stat[4].world_record = 16.99f;
			learn_stat[5].world_record = 18.12f;
			learn_stat[6].world_record = 17.46f;
			learn_stat[7].world_record = 15.98f;
			learn_stat[8].world_record = 24.54f;
			learn_stat[9].world_record = 15.39f;
			learn_stat[10].world_record = 16.21f;
			learn_stat[11].world_record = 16.17f;
			learn_stat[12].world_record = 15.89f;
			learn_stat[13].world_record = 22.94f;
			learn_stat[14].world_record = 17.09f;
			learn_stat[15].world_record = 23.47f;
			learn_stat[16].world_record = 17.21f;
			learn_stat[17].world_record = 18.91f;
			learn_stat[18].world_record = 18.02f;
			learn_stat[19].world_record = 16.32f;
			learn_stat[20].world_record = 16.87f;
			learn_stat[21].world_record = 18.02f;
			learn_stat[22].world_record = 21.25f;
			learn_stat[23].world_record = 19.35f;
			learn_stat[24].world_record = 21.79f;
			learn_stat[25].world_record = 18.54f;
			learn_stat[26].world_record = 18.12f;
			learn_stat[27].world_record = 16.32f;
			learn_stat[28].world_record = 18.78f;
			learn_stat[29].world_record = 18.25f;
			learn_stat[30].world_record = 23.00f;
			learn_stat[31].world_record = 20.09f;
			learn_stat[32].world_record = 16.58f;
			learn_stat[33].world_record = 19.84f;
			learn_stat[34].world_record = 19.67f;
			learn_stat[35].world_record = 20.41f;
			// Saving right after seeding writes the defaults once, so later changes to these
			// literals do not reach a device that already has learn.dat.
			saveLearnStat();
		}

		// Arcade follows the same pattern as Learn, again with defaults for indices 0 to 35 only.
		if(File.Exists(Application.persistentDataPath + "/arcade.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/arcade.dat", FileMode.Open);
			arcade_stat = (ArcadeStatistics[])bf.Deserialize(file);
			file.Close();
		} else {
			for(int i = 0; i < 48; i++) {
				arcade_stat[i].done = false;
				arcade_stat[i].world_record = 0;
			}
			arcade_stat[0].world_record = 44.32f;
			arcade_stat[1].world_record = 39.22f;	
			arcade_stat[2].world_record = 42.01f;
			arcade_stat[3].world_record = 42.85f;
			arcade_stat[4].world_record = 41.99f;
			arcade_stat[5].world_record = 51.12f;
			arcade_stat[6].world_record = 47.46f;
			arcade_stat[7].world_record = 42.98f;
			arcade_stat[8].world_record = 45.54f;
			arcade_stat[9].world_record = 46.39f;
			arcade_stat[10].world_record = 44.21f;
			arcade_stat[11].world_record = 43.17f;
			arcade_stat[12].world_record = 48.89f;
			arcade_stat[13].world_record = 45.94f;
			arcade_stat[14].world_record = 47.09f;
			arcade_stat[15].world_record = 48.47f;
			arcade_stat[16].world_record = 49.21f;
			arcade_stat[17].world_record = 42.91f;
			arcade_stat[18].world_record = 44.02f;
			arcade_stat[19].world_record = 49.32f;
			arcade_stat[20].world_record = 42.87f;
			arcade_stat[21].world_record = 48.02f;
			arcade_stat[22].world_record = 49.35f;
			arcade_stat[23].world_record = 47.25f;
			arcade_stat[24].world_record = 49.79f;
			arcade_stat[25].world_record = 45.54f;
			arcade_stat[26].world_record = 48.12f;
			arcade_stat[27].world_record = 48.32f;
			arcade_stat[28].world_record = 48.78f;
			arcade_stat[29].world_record = 52.25f;
			arcade_stat[30].world_record = 56.00f;
			arcade_stat[31].world_record = 46.09f;
			arcade_stat[32].world_record = 52.58f;
			arcade_stat[33].world_record = 56.84f;
			arcade_stat[34].world_record = 42.67f;
			arcade_stat[35].world_record = 81.41f;
			saveArcadeStat();
		}

		// Speed follows the same pattern, with defaults for indices 0 to 35.
		if(File.Exists(Application.persistentDataPath + "/speed.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/speed.dat", FileMode.Open);
			speed_stat = (SpeedStatistics[])bf.Deserialize(file);
			file.Close();
		} else {
			for(int i = 0; i < 48; i++) {
				speed_stat[i].done = false;
				speed_stat[i].world_record = 0;
			}

			speed_stat[0].world_record = 69.02f;
			speed_stat[1].world_record = 67.12f;	
			speed_stat[2].world_record = 76.11f;
			speed_stat[3].world_record = 77.85f;
			speed_stat[4].world_record = 67.89f;
			speed_stat[5].world_record = 66.12f;
			speed_stat[6].world_record = 67.46f;
			speed_stat[7].world_record = 67.98f;
			speed_stat[8].world_record = 80.14f;
			speed_stat[9].world_record = 67.39f;
			speed_stat[10].world_record = 71.21f;
			speed_stat[11].world_record = 78.17f;
			speed_stat[12].world_record = 73.91f;
			speed_stat[13].world_record = 64.94f;
			speed_stat[14].world_record = 72.99f;
			speed_stat[15].world_record = 68.17f;
			speed_stat[16].world_record = 67.11f;
			speed_stat[17].world_record = 68.21f;
			speed_stat[18].world_record = 69.02f;
			speed_stat[19].world_record = 67.12f;
			speed_stat[20].world_record = 65.24f;
			speed_stat[21].world_record = 72.04f;
			speed_stat[22].world_record = 68.75f;
			speed_stat[23].world_record = 73.25f;
			speed_stat[24].world_record = 64.19f;
			speed_stat[25].world_record = 68.64f;
			speed_stat[26].world_record = 67.42f;
			speed_stat[27].world_record = 67.22f;
			speed_stat[28].world_record = 69.18f;
			speed_stat[29].world_record = 62.50f;
			speed_stat[30].world_record = 68.12f;
			speed_stat[31].world_record = 72.09f;
			speed_stat[32].world_record = 63.28f;
			speed_stat[33].world_record = 68.14f;
			speed_stat[34].world_record = 72.07f;
			speed_stat[35].world_record = 71.50f;
			saveSpeedStat();
		}

		// Thinker follows the same pattern, with defaults for indices 0 to 23 only.
		if(File.Exists(Application.persistentDataPath + "/thinker.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/thinker.dat", FileMode.Open);
			thinker_stat = (ThinkerStatistics[])bf.Deserialize(file);
			file.Close();
		} else {
			for(int i = 0; i < 48; i++) {
				thinker_stat[i].done = false;
				thinker_stat[i].world_record = 0;
			}

			// Indices 24 to 47 keep the record of 0 from the loop above.
			thinker_stat[0].world_record = 49.02f;
			thinker_stat[1].world_record = 39.12f;	
			thinker_stat[2].world_record = 48.05f;
			thinker_stat[3].world_record = 45.93f;
			thinker_stat[4].world_record = 41.50f;
			thinker_stat[5].world_record = 40.55f;
			thinker_stat[6].world_record = 46.46f;
			thinker_stat[7].world_record = 38.60f;
			thinker_stat[8].world_record = 38.22f;
			thinker_stat[9].world_record = 61.10f;
			thinker_stat[10].world_record = 38.11f;
			thinker_stat[11].world_record = 52.08f;
			thinker_stat[12].world_record = 43.68f;
			thinker_stat[13].world_record = 44.68f;
			thinker_stat[14].world_record = 37.05f;
			thinker_stat[15].world_record = 64.81f;
			thinker_stat[16].world_record = 53.72f;
			thinker_stat[17].world_record = 55.07f;
			thinker_stat[18].world_record = 48.11f;
			thinker_stat[19].world_record = 48.08f;
			thinker_stat[20].world_record = 42.47f;
			thinker_stat[21].world_record = 47.95f;
			thinker_stat[22].world_record = 52.02f;
			thinker_stat[23].world_record = 63.54f;
			saveThinkerStat();
		}

		// Junk has no per-level table of defaults.
		if(File.Exists(Application.persistentDataPath + "/junk.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/junk.dat", FileMode.Open);
			junk_stat = (JunkStatistics[])bf.Deserialize(file);
			file.Close();
		} else {
			for(int i = 0; i < 48; i++) {
				junk_stat[i].done = false;
				// Every one of the 48 Junk slots starts with the same record of 38.0 instead of 0.
				junk_stat[i].world_record = 38.0f;
			}
			saveJunkStat();
		}

		// Arcade challenge uses its own file, separate from arcade.dat, so each mode's progress is
		// stored independently.
		if(File.Exists(Application.persistentDataPath + "/arcadech.dat")) {
						BinaryFormatter bf = new BinaryFormatter();
						FileStream file = File.Open(Application.persistentDataPath + "/arcadech.dat", FileMode.Open);
						arcade_challenge_stat = (ArcadeChallengeStatistics[])bf.Deserialize(file);
						file.Close();
				} else {
						for(int i = 0; i < 48; i++) {
								arcade_challenge_stat[i].done = false;
								arcade_challenge_stat[i].world_record = 0;
						}
						// Each Arcade challenge default is exactly 1.0 lower than the Arcade
						// default at the same index, e.g. index 0 is 43.32 against 44.32 and index
						// 35 is 80.41 against 81.41.
						arcade_challenge_stat[0].world_record = 43.32f;
			arcade_challenge_stat[1].world_record = 38.22f;	
			arcade_challenge_stat[2].world_record = 41.01f;
			arcade_challenge_stat[3].world_record = 41.85f;
			arcade_challenge_stat[4].world_record = 40.99f;
			arcade_challenge_stat[5].world_record = 50.12f;
			arcade_challenge_stat[6].world_record = 46.46f;
			arcade_challenge_stat[7].world_record = 41.98f;
			arcade_challenge_stat[8].world_record = 44.54f;
			arcade_challenge_stat[9].world_record = 45.39f;
			arcade_challenge_stat[10].world_record = 43.21f;
			arcade_challenge_stat[11].world_record = 42.17f;
			arcade_challenge_stat[12].world_record = 47.89f;
			arcade_challenge_stat[13].world_record = 44.94f;
			arcade_challenge_stat[14].world_record = 46.09f;
			arcade_challenge_stat[15].world_record = 47.47f;
			arcade_challenge_stat[16].world_record = 48.21f;
			arcade_challenge_stat[17].world_record = 41.91f;
			arcade_challenge_stat[18].world_record = 43.02f;
			arcade_challenge_stat[19].world_record = 48.32f;
			arcade_challenge_stat[20].world_record = 41.87f;
			arcade_challenge_stat[21].world_record = 47.02f;
			arcade_challenge_stat[22].world_record = 48.35f;
			arcade_challenge_stat[23].world_record = 46.25f;
			arcade_challenge_stat[24].world_record = 48.79f;
			arcade_challenge_stat[25].world_record = 44.54f;
			arcade_challenge_stat[26].world_record = 47.12f;
			arcade_challenge_stat[27].world_record = 47.32f;
			arcade_challenge_stat[28].world_record = 47.78f;
			arcade_challenge_stat[29].world_record = 51.25f;
			arcade_challenge_stat[30].world_record = 55.00f;
			arcade_challenge_stat[31].world_record = 45.09f;
			arcade_challenge_stat[32].world_record = 51.58f;
			arcade_challenge_stat[33].world_record = 55.84f;
			arcade_challenge_stat[34].world_record = 41.67f;
			arcade_challenge_stat[35].world_record = 80.41f;
						saveArcadeChallengeStat();
				}

		// Speed challenge uses its own file, separate from speed.dat.
		if(File.Exists(Application.persistentDataPath + "/speedch.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/speedch.dat", FileMode.Open);
			speed_challenge_stat = (SpeedChallengeStatistics[])bf.Deserialize(file);
			file.Close();
		} else {
			for(int i = 0; i < 48; i++) {
				speed_challenge_stat[i].done = false;
				speed_challenge_stat[i].world_record = 0;
			}

			// Each Speed challenge default is exactly 1.0 lower than the Speed default at the same
			// index, e.g. index 29 is 61.50 against 62.50.
			speed_challenge_stat[0].world_record = 68.02f;
			speed_challenge_stat[1].world_record = 66.12f;	
			speed_challenge_stat[2].world_record = 75.11f;
			speed_challenge_stat[3].world_record = 76.85f;
			speed_challenge_stat[4].world_record = 66.89f;
			speed_challenge_stat[5].world_record = 65.12f;
			speed_challenge_stat[6].world_record = 66.46f;
			speed_challenge_stat[7].world_record = 66.98f;
			speed_challenge_stat[8].world_record = 79.14f;
			speed_challenge_stat[9].world_record = 66.39f;
			speed_challenge_stat[10].world_record = 70.21f;
			speed_challenge_stat[11].world_record = 77.17f;
			speed_challenge_stat[12].world_record = 72.91f;
			speed_challenge_stat[13].world_record = 63.94f;
			speed_challenge_stat[14].world_record = 71.99f;
			speed_challenge_stat[15].world_record = 67.17f;
			speed_challenge_stat[16].world_record = 66.11f;
			speed_challenge_stat[17].world_record = 67.21f;
			speed_challenge_stat[18].world_record = 68.02f;
			speed_challenge_stat[19].world_record = 66.12f;
			speed_challenge_stat[20].world_record = 64.24f;
			speed_challenge_stat[21].world_record = 71.04f;
			speed_challenge_stat[22].world_record = 67.75f;
			speed_challenge_stat[23].world_record = 72.25f;
			speed_challenge_stat[24].world_record = 63.19f;
			speed_challenge_stat[25].world_record = 67.64f;
			speed_challenge_stat[26].world_record = 66.42f;
			speed_challenge_stat[27].world_record = 66.22f;
			speed_challenge_stat[28].world_record = 68.18f;
			speed_challenge_stat[29].world_record = 61.50f;
			speed_challenge_stat[30].world_record = 67.12f;
			speed_challenge_stat[31].world_record = 71.09f;
			speed_challenge_stat[32].world_record = 62.28f;
			speed_challenge_stat[33].world_record = 67.14f;
			speed_challenge_stat[34].world_record = 71.07f;
			speed_challenge_stat[35].world_record = 70.50f;
			saveSpeedChallengeStat();
		}

		// Random has no default records; all 48 slots start at 0 and are saved straight away.
		if(File.Exists(Application.persistentDataPath + "/random.dat")) {
			BinaryFormatter bf = new BinaryFormatter();
			FileStream file = File.Open(Application.persistentDataPath + "/random.dat", FileMode.Open);
			random_stat = (RandomStatistics[])bf.Deserialize(file);
			file.Close();
		} else {
			for(int i = 0; i < 48; i++) {
				random_stat[i].done = false;
				random_stat[i].world_record = 0;
			}
			saveRandomStat();
		}
	}

	/// <summary>
	/// Shows the loading overlay, then starts the coroutine that loads the scene with build index
	/// level and feeds the bar.
	/// </summary>
	public void LoadLevelAsync(int level) {
		loadingImage.SetActive(true);
		StartCoroutine (LoadLevelWithBar(level));
	}

	IEnumerator LoadLevelWithBar(int level) {
		// The operation is kept in the async field, so a second call replaces the reference to the
		// first.
		async = SceneManager.LoadSceneAsync (level);
		while (!async.isDone) {
			// Copies progress to the slider once per frame; yield return null resumes on the next
			// frame, and the loop stops once the load reports done. The default single load mode
			// is used, so this scene is unloaded when the new one activates.
			loadingBar.value = async.progress;
			yield return null;
		}
	}

	/// <summary>
	/// Opens an external store page through Application.OpenURL.
	/// </summary>
	public void OnGeoClcik() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.geometry");
	}

	// Use this for initialization
	void Start () {

		// Nine titles, indexed by how many of the eight packs setLockedLevels counts as fully
		// complete, so rank runs from 0 (Rookie) to 8 (Master of Solar System).
		ranknames = new string[9];
		ranknames [0] = "Rookie";
		ranknames [1] = "Navigator";
		ranknames [2] = "Ranger";
		ranknames [3] = "Explorer";
		ranknames [4] = "Commander";
		ranknames [5] = "Fleet General";
		ranknames [6] = "Marshal";
		ranknames [7] = "Space Chief Marshal";
		ranknames [8] = "Master of Solar System";

		// The banner calls are skipped when no ad manager instance exists, so the menu still
		// starts without one.
		if (Admanager.Instance != null) {
			Admanager.Instance.BannerViewBottomShow(false);
			Admanager.Instance.BannerViewTopShow (true);
		}
		ColliderTrack.SetActive (true);

		// Control Layout
		switch (playerData.ctrlLayout) {
		// Layouts 1 to 5 place the four on-screen buttons by anchored position. Any other value,
		// including 0, falls to default, which puts both steering buttons on the left and jump and
		// brake on the right.
		case 1: // R.H.Pair 
			LeftControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (210.0f, 65.0f, 0.0f);
			RightControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (334.0f, 65.0f, 0.0f);
			JumpControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-297.0f, 185.0f, 0.0f);
			BrakeControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-297.0f, 65.0f, 0.0f);
			break;
		case 2: // Paired 
			LeftControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-297.0f, 184.0f, 0.0f);
			RightControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (297.0f, 184.0f, 0.0f);
			JumpControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (297, 65.0f, 0.0f);
			BrakeControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-297.0f, 65.0f, 0.0f);
			break;
		case 3: // R.H. Paired 
			LeftControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-297.0f, 65.0f, 0.0f);
			RightControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 ( 297.0f, 65.0f, 0.0f);
			JumpControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (297, 184.0f, 0.0f);
			BrakeControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-297.0f, 184.0f, 0.0f);
			break;
		case 4: // L.Pair C.Pair
			LeftControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-330.0f, 65.0f, 0.0f);
			RightControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (330.0f, 65.0f, 0.0f);
			JumpControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (112.0f, 65.0f, 0.0f);
			BrakeControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-108.0f, 65.0f, 0.0f);
			break;
		case 5: // L.H. C.Pair
			LeftControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-330.0f, 65.0f, 0.0f);
			RightControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (330.0f, 65.0f, 0.0f);
			JumpControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-108, 65.0f, 0.0f);
			BrakeControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (112.0f, 65.0f, 0.0f);
			break;
		default:
			LeftControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-325.0f, 65.0f, 0.0f);
			RightControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (-202.0f, 65.0f, 0.0f);
			JumpControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (297,185.0f, 0.0f);
			BrakeControl.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (297.0f, 65.0f, 0.0f);
			break;
		}

		// Caches the starting vertical texture tiling of each Track renderer's material,
		// index-aligned with Track.
		currTilingY = new float[Track.Length];

		for (int i = 0; i < Track.Length; i ++) {
			currTilingY [i] = Track [i].GetComponent<MeshRenderer> ().material.mainTextureScale.y;
		}

		// Each per-level data array gets fresh objects before InitLevelData and setLockedLevels
		// run. setLockedLevels reads levelActive from indices 0 to 47 of all eight, so every data
		// array needs at least 48 slots.
		for(int i = 0; i < learn_data.Length; i++) {
			learn_data[i] = new LearnData();
		}

		for(int i = 0; i < arcade_data.Length; i++) {
			arcade_data[i] = new ArcadeData();
		}

		for(int i = 0; i < speed_data.Length; i++) {
			speed_data[i] = new SpeedData();
		}

		for(int i = 0; i < thinker_data.Length; i++) {
			thinker_data[i] = new ThinkerData();
		}

		for(int i = 0; i < junk_data.Length; i++) {
			junk_data[i] = new JunkData();
		}

		for(int i = 0; i < arcade_challenge_data.Length; i++) {
			arcade_challenge_data[i] = new ArcadeChallengeData();
		}

		for(int i = 0; i < speed_challenge_data.Length; i++) {
			speed_challenge_data[i] = new SpeedChallengeData();
		}

		for(int i = 0; i < random_data.Length; i++) {
			random_data[i] = new RandomData();
		}

		// All gameplay and overlay panels start hidden; only the level-pack panel is shown further
		// down.
		trailblazerGame.SetActive (false);
		gameUIPanel.SetActive (false);
		levelSelectionPanel.SetActive (false);
		youWinPanel.SetActive (false);
		youLostPanel.SetActive (false);
		pausemenuPanel.SetActive (false);
		optionsMenu.SetActive (false);
		warpParticles.SetActive (false);

		isPaused = false;

		// Order matters: stats must be loaded and level data initialised before setLockedLevels
		// counts active and completed levels.
		loadlevelsStat();
		InitLevelData();

		// Arcade is preselected, and the three text colours match what levelPackOnArcadeClick
		// sets, so the menu opens looking as it does after pressing Arcade.
		levelpack_selected = 2;	// Arcade default
		bojatekstaT.r = 0.7921569f;
		bojatekstaT.g = 0.7921569f;
		bojatekstaT.b = 0.7921569f;
		bojatekstaT.a = 1.0f;
		bojatekstaG.r = 0.7921569f;
		bojatekstaG.g = 0.7921569f;
		bojatekstaG.b = 0.7921569f;
		bojatekstaG.a = 1.0f;
		bojatekstaM.r = 0.7921569f;
		bojatekstaM.g = 0.7921569f;
		bojatekstaM.b = 0.7921569f;
		bojatekstaM.a = 1.0f;

		levelPackSelectionPanel.SetActive (true);
		setLockedLevels ();

		levelPackMusic.Play();

		// Records the tile text's font size from the scene before any click handler sets it to 0.
		TTMax = levelPackTileText.fontSize;

		// Exactly one input route is switched on: with tilt on, tiltInput is enabled and the left
		// and right buttons are not; otherwise it is the reverse.
		if (playerData.tilt) {
			LeftControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam>().trebalinam = false;
			RightControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam>().trebalinam = false;
			tiltInput.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam>().trebalinam = true;
		} else {
			LeftControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam>().trebalinam = true;
			RightControl.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam>().trebalinam = true;
			tiltInput.GetComponent<UnityStandardAssets.CrossPlatformInput.TrebaLiNam>().trebalinam = false;
		}

		// Clearing first keeps the list holding only the pool built below.
		djubreObjectsLista.Clear ();

		// For each of maxDjubreObjekata rounds every child of djubreSabloni is cloned once, so 10
		// rounds with 3 children gives a list of 30 objects.
		for (int i = 0; i < maxDjubreObjekata; i++) {
			foreach (Transform sabloni in djubreSabloni.transform) {
				// The tag is set on the template before Instantiate, so each clone carries it too.
				sabloni.tag = "junk";
				// Clones start at the origin with a random rotation and are deactivated right
				// away.
				Transform sablon = Instantiate (sabloni, new Vector3 (0.0f, 0.0f, 0.0f), Random.rotation);
				sablon.gameObject.SetActive (false);
				djubreObjectsLista.Add (sablon);
			}
		}
		testObjekatZaGasenje.SetActive (false);
	}

	/// <summary>
	/// Recomputes the pack menu from the stats and data arrays: per-pack counts of active and
	/// completed levels, star images, the rank title and the state of the extra pack buttons. It
	/// reads indices 0 to 47 of all sixteen arrays, so each must hold at least 48 entries.
	/// </summary>
	private void setLockedLevels() {
		// Two decimals, e.g. a mileage of 3.5 prints as mileage: 3.50mi.
		textMileagePack.text = "mileage: " + string.Format("{0:0.00}",playerData.mileage)+"mi";

		// Buttons 0 to 4 are turned off on every call; only buttons 5, 6 and 7 depend on progress
		// below.
		levelPackButton[0].enabled = false;
		levelPackButton[1].enabled = false;
		levelPackButton[2].enabled = false;
		levelPackButton[3].enabled = false;
		levelPackButton[4].enabled = false;

		// Slot order for both counters: 0 Learn, 1 Arcade, 2 Speed, 3 Thinker, 4 Junk, 5 Arcade
		// challenge, 6 Speed challenge, 7 Random. A level counts as completed from its done flag
		// whether or not it is active, so the completed count can exceed the active count.
		int[] maxLevel = new int[8];
		int[] levelCompleted = new int[8];

		for(int i = 0; i < 48; i++) {
			if (learn_data[i].levelActive)
				maxLevel[0]++;
			if (learn_stat[i].done)
				levelCompleted[0]++;
			if (arcade_data[i].levelActive)
				maxLevel[1]++;
			if (arcade_stat[i].done)
				levelCompleted[1]++;
			if (speed_data[i].levelActive)
				maxLevel[2]++;
			if (speed_stat[i].done)
				levelCompleted[2]++;
			if (thinker_data[i].levelActive)
				maxLevel[3]++;
			if (thinker_stat[i].done)
				levelCompleted[3]++;
			if (junk_data[i].levelActive)
				maxLevel[4]++;
			if (junk_stat[i].done)
				levelCompleted[4]++;
			if (arcade_challenge_data[i].levelActive)
				maxLevel[5]++;
			if (arcade_challenge_stat[i].done)
				levelCompleted[5]++;
			if (speed_challenge_data[i].levelActive)
				maxLevel[6]++;
			if (speed_challenge_stat[i].done)
				levelCompleted[6]++;
			if (random_data[i].levelActive)
				maxLevel[7]++;
			if (random_stat[i].done)
				levelCompleted[7]++;
		}
		int rank = 0;
		// Rank stars start dark grey and are lit in order rather than per pack: the nth fully
		// completed pack lights starImagesRank at index n minus 1.
		Color temp = new Color (0.2f, 0.2f, 0.2f, 1.0f);

		for(int i = 0; i < 8; i++) {

			starImagesRank [i].color = temp;
			lvlCounter[i].text = levelCompleted[i] + "/" + maxLevel[i];
			starImages[i].enabled = false;

			// A pack is complete only when it has at least one active level and both counts match.
			// Example: Learn 12/12, Arcade 36/36 and Speed 20/36 light pack stars 0 and 1, light
			// rank stars 0 and 1, and leave rank at 2, the title Ranger.
			if (maxLevel[i] > 0 && levelCompleted[i] == maxLevel[i]) {
				starImages[i].enabled = true;
				starImagesRank [rank++].color = Color.white;
			}
		}

		// Buttons 5 and 6 follow Arcade and Speed completion; this test has no maxLevel above 0
		// condition, so a pack with 0 active and 0 done also turns its button off.
		if (maxLevel[1] == levelCompleted[1]) {
			levelPackButton[5].enabled = false;
		} else {
			levelPackButton[5].enabled = true;
		}
		if (maxLevel[2] == levelCompleted[2]) {
			levelPackButton[6].enabled = false;
		} else {
			levelPackButton[6].enabled = true;
		}

		// Button 7 turns off once mileage reaches challengeMileage, with equality already
		// counting.
		if (playerData.mileage >= challengeMileage) {
			levelPackButton[7].enabled = false;
		} else {
			levelPackButton[7].enabled = true;
		}

		// rank is at most 8, the last index of ranknames, and the same two-line name and title is
		// shown on the level screen.
		textNamePack.text = string.Format ("{0}\n{1}", playerData.playerName, ranknames [rank]);
		textNameLevel.text = textNamePack.text;
	}

	/// <summary>
	/// Selecting a pack stores its number in levelpack_selected (1 Learn, 2 Arcade, 3 Speed, 4
	/// Thinker), clears any locked message and makes Continue clickable again.
	/// </summary>
	public void levelPackOnLearnClick() {
		lockedText.text = string.Empty;
		levelPackContinueButton.interactable = true;
		levelpack_selected = 1;
		clang.Play ();
		if (! levelPackTileText.Equals (null)) {
			// The font size drops to 0 while the label changes; TTMax still holds the size read in
			// Start.
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "LEARN";
		}

		// Learn gives T its own colour and a darker one shared by G and M; the Arcade, Speed and
		// Thinker handlers set all three to one colour.
		bojatekstaT.r = 0.7647059f;
		bojatekstaT.g = 0.9607843f;
		bojatekstaT.b = 0.7137255f;
		bojatekstaT.a = 1.0f;
		bojatekstaG.r = 0.37254903f;
		bojatekstaG.g = 0.46666667f;
		bojatekstaG.b = 0.37254903f;
		bojatekstaG.a = 1.0f;
		bojatekstaM.r = 0.37254903f;
		bojatekstaM.g = 0.46666667f;
		bojatekstaM.b = 0.37254903f;
		bojatekstaM.a = 1.0f;
	}

	/// <summary>
	/// Same steps as Learn but selects pack 2; its colours equal the defaults set in Start.
	/// </summary>
	public void levelPackOnArcadeClick() {
		lockedText.text = string.Empty;
		levelPackContinueButton.interactable = true;
		levelpack_selected = 2;
		clang.Play ();
		if (! levelPackTileText.Equals (null)) {
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "ARCADE";
		}

		bojatekstaT.r = 0.7921569f;
		bojatekstaT.g = 0.7921569f;
		bojatekstaT.b = 0.7921569f;
		bojatekstaT.a = 1.0f;
		bojatekstaG.r = 0.7921569f;
		bojatekstaG.g = 0.7921569f;
		bojatekstaG.b = 0.7921569f;
		bojatekstaG.a = 1.0f;
		bojatekstaM.r = 0.7921569f;
		bojatekstaM.g = 0.7921569f;
		bojatekstaM.b = 0.7921569f;
		bojatekstaM.a = 1.0f;
	}

	public void levelPackOnSpeedClick() {
		lockedText.text = string.Empty;
		levelPackContinueButton.interactable = true;
		levelpack_selected = 3;
		clang.Play ();
		if (! levelPackTileText.Equals (null)) {
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "SPEED";
		}

		// Speed and Thinker share this colour set.
		bojatekstaT.r = 0.63529414f;
		bojatekstaT.g = 0.6392157f;
		bojatekstaT.b = 0.5568628f;
		bojatekstaT.a = 1.0f;
		bojatekstaG.r = 0.63529414f;
		bojatekstaG.g = 0.6392157f;
		bojatekstaG.b = 0.5568628f;
		bojatekstaG.a = 1.0f;
		bojatekstaM.r = 0.63529414f;
		bojatekstaM.g = 0.6392157f;
		bojatekstaM.b = 0.5568628f;
		bojatekstaM.a = 1.0f;
	}

	/// <summary>
	/// Selects pack 4; the Thinker pack's tile label reads PEACE.
	/// </summary>
	public void levelPackOnThinkerClick() {
		lockedText.text = string.Empty;
		levelPackContinueButton.interactable = true;
		levelpack_selected = 4;
		clang.Play ();
		if (! levelPackTileText.Equals (null)) {
			levelPackTileText.fontSize = 0;
			levelPackTileText.text = "PEACE";
		}

		bojatekstaT.r = 0.63529414f;
		bojatekstaT.g = 0.6392157f;
		bojatekstaT.b = 0.5568628f;
		bojatekstaT.a = 1.0f;
		bojatekstaG.r = 0.63529414f;
		bojatekstaG.g = 0.6392157f;
		bojatekstaG.b = 0.5568628f;
		bojatekstaG.a = 1.0f;
		bojatekstaM.r = 0.63529414f;
		bojatekstaM.g = 0.6392157f;
		bojatekstaM.b = 0.5568628f;
		bojatekstaM.a = 1.0f;
	}
}
