/*
 * Holds the per-pack level settings and per-level statistics types, and handles the options menu,
 * the end of a level and the screens that follow it. On a win, onPobedaRegistrujDone tests the
 * finish time against the stored world_record for the pack in levelpack_selected and the 1-based
 * level_selected, then marks the level done and saves that pack's stats, and onPobeda fills the
 * result panel. The record flash in onPobeda depends on onPobedaRegistrujDone having run first. A
 * loss runs onIzgubljeno, and the restart, next-level and exit handlers reset audio, junk objects
 * and panels before restarting the player or returning to level selection. Update routes the
 * escape key to whichever panel is showing.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Vehicles.Ball;


public partial class Manager : MonoBehaviour {
	private static float challengeMileage = 500f;

	//**************************************************************
	// LEARN
	//**************************************************************
	class LearnData{
		/// <summary>
		/// When true, the level counts toward the pack's available total in OnFaceBookShareClick;
		/// each per-pack data class below carries the same flag.
		/// </summary>
		public bool levelActive = false;
		public string levelname;
		public string filename;
		public int no_lives;
		public int no_jumps;
		public float[] flat;
		public char[] tileChar;
		public float curved;
		// preentovane rezervne vrednosti
		//
		public float stretch_z=1.1f;
		public int vreme_stoperice=30;
		// ball params
		//
		public float mass=1.2f;
		public float drag=0.4f;
		public float angularDrag=0.3f;
		public float movePower=30f;
		public bool useTorque=false;
		public float maxAngularVelocity=32f;
		public float jumpPower=1.5f;
	}


	//**************************************************************
	// ARCADE
	//**************************************************************
	class ArcadeData{
		public bool levelActive = false;
		public string levelname;
		public string filename;
		public int no_jumps;
		public int vreme_stoperice;
		public float[] flat;
		public char[] tileChar;
		public float curved;
		// preentovane rezervne vrednosti
		//
		public float stretch_z=2f;
		public int no_lives=3;
		// ball params
		//
		public float mass=1f;
		public float drag=0.4f;
		public float angularDrag=0.3f;
		public float movePower=30f;
		public bool useTorque=false;
		public float maxAngularVelocity=32f;
		public float jumpPower=2.1f;
	}


	//**************************************************************
	// SPEED
	//**************************************************************
	class SpeedData{
		public bool levelActive = false;
		public string levelname;
		public string filename;
		public int no_jumps;
		public float[] flat;
		public char[] tileChar;
		// preentovane rezervne vrednosti
		//
		public bool useTorque=false;
		public float stretch_z=6f;
		public int no_lives=2;
		public int vreme_stoperice=100;
		public float curved=1.4f;
		// ball params
		//
		public float mass=0.8f;
		public float drag=0.4f;
		public float angularDrag=0.3f;
		public float movePower=40f;
		public float maxAngularVelocity=40f;
		public float jumpPower=1.4f;
	}


	//**************************************************************
	// THINKER
	//**************************************************************
	class ThinkerData{
		public bool levelActive = false;
		public string levelname;
		public string filename;
		public int no_jumps;
		public int vreme_stoperice;
		public float[] flat;
		public char[] tileChar;
		public float curved;
		// preentovane rezervne vrednosti
		//
		public float stretch_z=1.05f;
		public int no_lives=3;
		// ball params
		//
		public float mass=1.5f;
		public float drag=0.7f;
		public float angularDrag=5f;
		public float movePower=130f;
		public bool useTorque=true;
		public float maxAngularVelocity=30f;
		public float jumpPower=1.3f;
	}


	//**************************************************************
	// JUNK
	//**************************************************************
	class JunkData{
		public bool levelActive = false;
		public string levelname;
		public string filename;
		public int no_jumps;
		public float[] flat;
		public char[] tileChar;
		public float curved;
		// preentovane rezervne vrednosti
		//
		public float stretch_z=2f;
		public int no_lives=2;
		public int vreme_stoperice=41;
		// ball params
		//
		public float mass=1f;
		public float drag=1.5f;
		public float angularDrag=0.8f;
		public float movePower=60f;
		public bool useTorque=false;
		public float maxAngularVelocity=32f;
		public float jumpPower=2.1f;

	}


//**************************************************************
	// ARCADE CHALLENGE
	//**************************************************************
	class ArcadeChallengeData{
		public bool levelActive = false;
		public string levelname;
		public string filename;
		public int no_jumps;
		public int vreme_stoperice;
		public float[] flat;
		public char[] tileChar;
		public float curved;
		// preentovane rezervne vrednosti
		//
		public float stretch_z=2f;
		public int no_lives=1;
		// ball params
		//
		public float mass=0.93f;
		public float drag=0.38f;
		public float angularDrag=0.3f;
		public float movePower=31f;
		public bool useTorque=false;
		public float maxAngularVelocity=32f;
		public float jumpPower=2.1f;
	}


	//**************************************************************
	// SPEED CHALLENGE
	//**************************************************************
	class SpeedChallengeData{
		public bool levelActive = false;
		public string levelname;
		public string filename;
		public int no_jumps;
		public float[] flat;
		public char[] tileChar;
		// preentovane rezervne vrednosti
		//
		public bool useTorque=false;
		public float stretch_z=6f;
		public int no_lives=1;
		public int vreme_stoperice=100;
		public float curved=0.8f;
		// ball params
		//
		public float mass=0.68f;
		public float drag=0.35f;
		public float angularDrag=0.3f;
		public float movePower=42f;
		public float maxAngularVelocity=32f;
		public float jumpPower=1.4f;
	}


	//**************************************************************
	// RANDOM
	//**************************************************************
	class RandomData{
		public bool levelActive = false;
		public string levelname="";
		public string filename="";
		public int no_jumps;
		/// <summary>
		/// Preset to two entries and two tile characters, unlike the other data classes, whose
		/// arrays start null.
		/// </summary>
		public float[] flat=new float[2];
		public char[] tileChar= new char[] { 'A', 'V' };
		public float stretch_z=2f;
		public int no_lives=2;
		public int vreme_stoperice;
		public float curved;
		// ball params
		//
		public float mass=1f;
		public float drag=0.4f;
		public float angularDrag=0.3f;
		public float movePower=30f;
		public bool useTorque=false;
		public float maxAngularVelocity=32f;
		public float jumpPower=1.7f;
	}


//##########################################################################################
// Statistika
//##########################################################################################

	[System.Serializable()]
	public class LearnStatistics{
		public bool done=false;
		/// <summary>
		/// A world_record of 0 means no record yet: TestAndSaveWorldRecord then accepts any finish,
		/// and the result and share texts print no record. done is set on each win by
		/// onPobedaRegistrujDone.
		/// </summary>
		public float world_record=0;
	}


	/// <summary>
	/// All eight statistics classes share this shape and are indexed by level_selected minus 1
	/// within their pack.
	/// </summary>
	[System.Serializable()]
	public class ArcadeStatistics{
		public bool done=false;
		public float world_record=0;
	}


	[System.Serializable()]
	public class SpeedStatistics{
		public bool done=false;
		public float world_record=0;
	}


	[System.Serializable()]
	public class ThinkerStatistics{
		public bool done=false;
		public float world_record=0;
	}


	[System.Serializable()]
	public class JunkStatistics{
		public bool done=false;
		public float world_record=0;
	}


//##########################################################################################
	[System.Serializable()]
	public class ArcadeChallengeStatistics{
		public bool done=false;
		public float world_record=0;
	}


//##########################################################################################
	[System.Serializable()]
	public class SpeedChallengeStatistics{
		public bool done=false;
		public float world_record=0;
	}


//##########################################################################################
	[System.Serializable()]
	public class RandomStatistics{
		public bool done=false;
		public float world_record=0;
	}

	//##########################################################################################

	public class PlayerData{
		public int ctrlLayout;
		/// <summary>
		/// Printed with two decimals in the shared post, so 1234.5 becomes 1234.50.
		/// </summary>
		public float mileage;
		public string playerName;
		public float musicVol;
		public float soundVol;
		public bool tilt;
		/// <summary>
		/// Stored as the mapped slider value and copied to TiltInput.fullTiltAngle when options are
		/// confirmed.
		/// </summary>
		public float tiltSensitivity;
		public int reviewcnt;
	}
	
//##########################################################################################
//##########################################################################################
//##########################################################################################


	public void OnSensitivityValueChanged()
	{
		// Maps the slider linearly between minSens and maxSens; with minSens 20 and maxSens 60, a
		// slider value of 0.25 gives 20 + 40 × 0.25 = 30.
		playerData.tiltSensitivity = minSens + (maxSens - minSens) * sliderSensitivity.value;

	}

	public void OnTiltChange(){

		// The sensitivity slider can be edited only while tilt is on, but its value is kept either
		// way.
		if(toogleTilt.isOn){
			sliderSensitivity.interactable = true;
		}else{
			sliderSensitivity.interactable = false;
		}
		
	}

	public void OnOptionsOKClick(){

		playerData.playerName = optionsName.text;
		playerData.tilt = toogleTilt.isOn;
		// Recomputed here as well, so the stored value matches the slider even if
		// OnSensitivityValueChanged was not raised.
		playerData.tiltSensitivity =  minSens + (maxSens - minSens) * sliderSensitivity.value;

		clang.Play();
		tiltInput.GetComponent<TiltInput>().fullTiltAngle = playerData.tiltSensitivity;

		// Exactly one input scheme gets trebalinam set: either tilt alone, or the left and right
		// controls together.
		if(playerData.tilt)
		{
			LeftControl.GetComponent<TrebaLiNam>().trebalinam = false;
			RightControl.GetComponent<TrebaLiNam>().trebalinam = false;
			tiltInput.GetComponent<TrebaLiNam>().trebalinam = true;

		}
		else
		{
			LeftControl.GetComponent<TrebaLiNam>().trebalinam = true;
			RightControl.GetComponent<TrebaLiNam>().trebalinam = true;
			tiltInput.GetComponent<TrebaLiNam>().trebalinam = false;
		}

		// Deactivating and reactivating MobileControl runs OnDisable and OnEnable on its
		// components, after the trebalinam flags above are already set.
		MobileControl.SendMessage("EnableControlRig", true);
		MobileControl.SetActive(false);
		MobileControl.SetActive(true);
		optionsMenu.SetActive(false);
		// Confirming returns to the pause menu; Update's escape handling also calls doPause right
		// after this method.
		pausemenuPanel.SetActive(true);

	}

	private void postaviRekord(float v){
		// level_selected is 1-based, so level 1 writes index 0.
		int ln = level_selected-1;
		// Packs are numbered 1 to 8 in the order learn, arcade, speed, thinker, junk, arcade
		// challenge, speed challenge, random, matching every switch in this file; any other value
		// stores nothing but still sets the display below.
		switch(levelpack_selected){
		case 1:
			learn_stat[ln].world_record = v;
			break;
		case 2:
			arcade_stat[ln].world_record = v;
			break;
		case 3:
			speed_stat[ln].world_record = v;
			break;
		case 4:
			thinker_stat[ln].world_record = v;
			break;
		case 5:
			junk_stat[ln].world_record = v;
			break;
		case 6:
			arcade_challenge_stat[ln].world_record = v;
			break;
		case 7:
			speed_challenge_stat[ln].world_record = v;
			break;
		case 8:
			random_stat[ln].world_record = v;
			break;
		}

		// Formatted with two decimals for display, so 17.5 becomes 17.50; newworldrecord.enabled
		// doubles as the flag onPobeda checks before flashing WORLD RECORD.
		bestTime = string.Format("{0:0.00}", v);
		newworldrecord.enabled = true;


	}

	// stopericaizigre je time left
	void TestAndSaveWorldRecord(){

		float svst=0;
		int ln = level_selected-1;

		switch(levelpack_selected){
		case 1:
			svst = learn_stat[ln].world_record;
			break;
		case 2:
			svst = arcade_stat[ln].world_record;
			break;
		case 3:
			svst = speed_stat[ln].world_record;
			break;
		case 4:
			svst = thinker_stat[ln].world_record;
			break;
		case 5:
			svst = junk_stat[ln].world_record;
			break;
		case 6:
			svst = arcade_challenge_stat[ln].world_record;
			break;
		case 7:
			svst = speed_challenge_stat[ln].world_record;
			break;
		case 8:
			svst = random_stat[ln].world_record;
			break;
		}

		// A negative stopericaizigre is never scored.
		if(stopericaizigre >= 0){

			// Without a stored record, any finish counts. When inicijalnaStoperica is 0 there is
			// no limit and stopericaizigre is taken as the time itself; otherwise the time is the
			// limit minus what is left.
			if(svst == 0f) // nema rekorda
			{
				postaviRekord ((inicijalnaStoperica==0) ? stopericaizigre : inicijalnaStoperica-stopericaizigre);
				
			}
			else {
				if(inicijalnaStoperica == 0) // nema limita
				{
					if(stopericaizigre < svst)
						postaviRekord (stopericaizigre);
				}
				else {
					// Lower is better: with a limit of 30 and 12.5 left, novoVreme is 17.5, which
					// replaces a record of 20 but not one of 15.
					float novoVreme = (inicijalnaStoperica-stopericaizigre);
					if(novoVreme < svst)
						postaviRekord (novoVreme);
				}
			}
		}
	}

	void onPobedaRegistrujDone(){
		
		int ln = level_selected-1;

		// Cleared before the test so the flag reports only a record set by this win; onPobeda
		// reads it, so this method must run first for the flash to match.
		newworldrecord.enabled = false;

		TestAndSaveWorldRecord ();

		// Marking done comes after the record test, so the save for the pack also carries any new
		// world_record.
		switch(levelpack_selected){
		case 1:
			learn_stat[ln].done = true;
			saveLearnStat();
			break;
		case 2:
			arcade_stat[ln].done = true;
			saveArcadeStat();
			break;
		case 3:
			speed_stat[ln].done = true;
			saveSpeedStat();
			break;
		case 4:
			thinker_stat[ln].done = true;
			saveThinkerStat();
			break;
		case 5:
			junk_stat[ln].done = true;
			saveJunkStat();
			break;
		case 6:
			arcade_challenge_stat[ln].done = true;
			saveArcadeChallengeStat();
			break;
		case 7:
			speed_challenge_stat[ln].done = true;
			saveSpeedChallengeStat();
			break;
		case 8:
			random_stat[ln].done = true;
			saveRandomStat();
			break;
		}
	}

	void onPobeda(){		

		// Shows the top banner; when Admanager.Instance is null, the ad step is skipped.
		if (Admanager.Instance != null)
			Admanager.Instance.BannerViewTopShow (true);

		// Read after onPobedaRegistrujDone may have lowered it, so Best time can equal this run's
		// time.
		float sv=0;
		int ln = level_selected-1;

		switch(levelpack_selected){
		case 1:
			sv = learn_stat[ln].world_record;
			break;
		case 2:
			sv = arcade_stat[ln].world_record;
			break;
		case 3:
			sv = speed_stat[ln].world_record;
			break;
		case 4:
			sv = thinker_stat[ln].world_record;
			break;
		case 5:
			sv = junk_stat[ln].world_record;
			break;
		case 6:
			sv = arcade_challenge_stat[ln].world_record;
			break;
		case 7:
			sv = speed_challenge_stat[ln].world_record;
			break;
		case 8:
			sv = random_stat[ln].world_record;
			break;
		}
		if(newworldrecord.enabled){

			this.FlashText ("WORLD RECORD", 0);
			newRecord.Play ();

			
		}


		#region popuni_poslednju_panelu
		string str ="" + playerData.playerName + "\n";
		str += "\nStage: " + levelPackTileText.text + "\n";
		str += "\nLevel: " + string.Format("{0}",level_selected) + ". " + levelName + "\n";
		// The Time left line appears only for timed levels; with a limit of 30 and 12.5 left, it
		// reads Time left: 12.50/30.00.
		str += (inicijalnaStoperica == 0)? string.Empty : "\nTime left: " + string.Format("{0:0.00}",stopericaizigre) + "/" + string.Format("{0:0.00}",inicijalnaStoperica) +"\n";
		str += "\nBest time: " + ((sv == 0) ? "no record" : string.Format("{0:0.00}",sv))+"\n";
		// Uses the same finish-time rule as TestAndSaveWorldRecord: raw stopericaizigre for
		// untimed levels, and limit minus time left otherwise.
		str += "\nYour Time: " + ((inicijalnaStoperica == 0) ? string.Format("{0:0.00}",stopericaizigre) : string.Format("{0:0.00}",(inicijalnaStoperica-stopericaizigre)))+"\n";

		youwonstatistictext.text = str;

		#endregion popuni_poslednju_panelu

		youWinPanel.SetActive (true);

		// Integer Random.Range excludes its upper bound, so the index lies between 0 and
		// randomLength minus 1.
		FBManager.Instance.randomURL = UnityEngine.Random.Range(0, FBManager.Instance.randomLength);

		#region svi_nivoi_stigao
		textFact.text = JupiterFacts.instanca.getFact();
			
		
		finalLevelReached.SetActive(false);
		wonStarImage.SetActive(false);
		nextlevel.interactable = true;
		// On the last level, the next-level button is disabled and the final-level marks show;
		// youWinOnNextLevelClick also refuses to advance there.
		if(brojnivoa == level_selected)
		{
			finalLevelReached.SetActive(true);
			wonStarImage.SetActive(true);
			nextlevel.interactable = false;
		}
		#endregion svi_nivoi_stigao

		// Cached so the win-panel handlers can later stop sources tagged SoundFX without searching
		// again.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		pickupsContainer.GetComponent<PickupContainerManager>().UnloadAddOns();

		undoJunk();

		warpParticles.SetActive(false);
	}

	public void OnFaceBookShareClick(){
		float sv=0;
		int ln = level_selected-1;

		switch(levelpack_selected){
		case 1:
			sv = learn_stat[ln].world_record;
			break;
		case 2:
			sv = arcade_stat[ln].world_record;
			break;
		case 3:
			sv = speed_stat[ln].world_record;
			break;
		case 4:
			sv = thinker_stat[ln].world_record;
			break;
		case 5:
			sv = junk_stat[ln].world_record;
			break;
		case 6:
			sv = arcade_challenge_stat[ln].world_record;
			break;
		case 7:
			sv = speed_challenge_stat[ln].world_record;
			break;
		case 8:
			sv = random_stat[ln].world_record;
			break;
		}
		int[] total=new int[8];
		int[] counttotal=new int[8];
		// Assumes that every per-pack data and stat array has at least 48 entries.
		for(int i=0; i<48; i++){
			
			if(learn_data[i].levelActive) total[0]++;
			if(learn_stat[i].done) counttotal[0]++;
			
			if(arcade_data[i].levelActive) total[1]++;
			if(arcade_stat[i].done) counttotal[1]++;
			
			if(speed_data[i].levelActive) total[2]++;
			if(speed_stat[i].done) counttotal[2]++;
			
			if(thinker_data[i].levelActive) total[3]++;
			if(thinker_stat[i].done) counttotal[3]++;
			
			if(junk_data[i].levelActive) total[4]++;
			if(junk_stat[i].done) counttotal[4]++;

			if(arcade_challenge_data[i].levelActive) total[5]++;
			if(arcade_challenge_stat[i].done) counttotal[5]++;
			
			if(speed_challenge_data[i].levelActive) total[6]++;
			if(speed_challenge_stat[i].done) counttotal[6]++;
			
			if(random_data[i].levelActive) total[7]++;
			if(random_stat[i].done) counttotal[7]++;
		}

		int total_done = 0;
		for(int j=0; j<8; j++)
		{
			// A pack counts as finished only if it has active levels and its done count equals
			// them; 12 active and 12 done counts, while 0 active never does.
			if(total[j]>0 && counttotal[j] == total[j])
				total_done++;
		}

		string strLearn = ""+ counttotal[0]+"/"+total[0];
		string strArcade = ""+ counttotal[1]+"/"+total[1];
		string strSpeed = ""+ counttotal[2]+"/"+total[2];
		string strThinker = ""+ counttotal[3]+"/"+total[3];
		string strJunk = ""+ counttotal[4]+"/"+total[4];

		string strArcadeChallenge = ""+ counttotal[5]+"/"+total[5];
		string strSpeedChallenge = ""+ counttotal[6]+"/"+total[6];
		string strRandom = ""+ counttotal[7]+"/"+total[7];

		// Sums the counts into the overall done/active pair, so 30 done of 96 active gives 30/96.
		int cnt_levels = counttotal[0]+counttotal[1]+counttotal[2]+counttotal[3]+counttotal[4]+counttotal[5]+counttotal[6]+counttotal[7];
		int tot_levels = total[0]+total[1]+total[2]+total[3]+total[4]+total[5]+total[6]+total[7];

		string str_totallevels = string.Format("{0}/{1}",cnt_levels,tot_levels);


		clang.Play();


		// Passes the same finish time and best time shown on the win panel, followed by the
		// mileage, the number of finished packs and the per-pack done/active strings.
		FBManager.Instance.ShareLink(  (inicijalnaStoperica == 0)? string.Format("{0:0.00}",stopericaizigre) : string.Format("{0:0.00}",(inicijalnaStoperica-stopericaizigre)) ,
		                               (sv == 0) ? "no record" : string.Format("{0:0.00}",sv),
		                               levelPackTileText.text,
		                               string.Format("{0}",level_selected) + ". " + levelName,
		                               string.Format("{0:0.00}",playerData.mileage),
		                               total_done,
		                               strLearn, strArcade, strSpeed, strThinker, strJunk, 
		                               strArcadeChallenge, strSpeedChallenge, strRandom, str_totallevels
		                               );
	}


//###############################################################################################################################

	public void doNotify(string msg,Color color){
		FBButton.SetActive(false);
		// The panel's Image takes the colour and its first child Text takes the message; the
		// Facebook button stays hidden while the notice shows.
		notifyPanel.GetComponent<Image>().color = color;
		notifyPanel.GetComponentInChildren<Text>().text = msg;
		notifyPanel.SetActive(true);
		notifyPanel.GetComponent<Animator>().SetTrigger("go");

		// Each call starts its own five-second timer, so a second notice shown within five seconds
		// of the first is closed when the first timer ends.
		StartCoroutine(closeNotify(5));

	}

	IEnumerator closeNotify(float delay){

		yield return new WaitForSeconds(delay);
		// Resetting the trigger keeps a pending go from replaying the animation the next time the
		// panel is enabled.
		notifyPanel.GetComponent<Animator>().ResetTrigger("go");
		notifyPanel.SetActive(false);
		FBButton.SetActive(true);
	}


	void onIzgubljeno(string reason){

		GameOverSFX.Play();

		if (Admanager.Instance != null)
			Admanager.Instance.BannerViewTopShow (true);

		// Requests a reward ad when none is loaded, so that one can be ready for the reward button
		// shown below.
		if (Admanager.Instance != null && !Admanager.Instance.rewardAd.IsLoaded()) {
			Admanager.Instance.requestNewReward();
		}
		
		pausebutton.SetActive(false);
		if(isPaused)
			doPause ();

		lostReason.text = reason;
		
		rewardBUTTON.SetActive(true);
		// Packs 6 and 7 offer no reward button, matching ExtraLife disabling itself in those
		// packs.
		if(levelpack_selected == 6 || levelpack_selected == 7)
			rewardBUTTON.SetActive(false);

		youLostPanel.SetActive(true);

		// UnityEngine.Object's Equals treats a destroyed object as equal to null, so this step is
		// skipped once the particle object has been destroyed.
		if(! dimVatraParticle.Equals(null))
			dimVatraParticle.SetActive(true);

		// Stops only sources tagged SoundFX, leaving the music to be stopped explicitly below.
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach(AudioSource audioS in allAudioSources ){
			if(audioS.tag == "SoundFX")
				audioS.Stop();
		}
		levelLost.Play();

		inGameMusic.Stop();

		warpParticles.SetActive(false);
	}

	//**********************************************************************
	// POBEDA
	//**********************************************************************
	void youWinOnNextLevelClick(){
		
		clang.Play();

		// da ne si u najposlednjem
		if(brojnivoa > level_selected){
			youWinPanel.SetActive(false);
			foreach(AudioSource audioS in allAudioSources ){
				if(audioS.tag == "SoundFX")
					audioS.Stop();
			}

			clang.Play();
			pausebutton.SetActive (true);
			level_selected++;
			levelSelectOnStartClick();
		}

	}

	void youWinOnRestartLevelClick(){
		
		youWinPanel.SetActive (false);

		foreach(AudioSource audioS in allAudioSources ){
			if(audioS.tag == "SoundFX")
				audioS.Stop();
		}

		clang.Play();
		
		pausebutton.SetActive (true);
		// ovde bi trebalo strpati junk za random igru, samo ako je nasumicno koje dodati
		if(levelpack_selected == 5){
			doJunk(-1); // svi idu
		}
		else if(levelpack_selected == 8){
			if(UnityEngine.Random.Range(0f, 1f) > 0.5)
				doJunk(-1); // svi idu
		}
		else if(levelpack_selected == 1)
			doJunk(3);
		else if(levelpack_selected == 2 || levelpack_selected == 6)
			doJunk(6);
		else if(levelpack_selected == 3 || levelpack_selected == 7)
			doJunk(12);
		else if(levelpack_selected == 4)
			doJunk (4);
		
		// game reloaded ne pokazivat admob
		
		if (Admanager.Instance != null)
			Admanager.Instance.BannerViewTopShow (false);
		
		// The player object receives StartujIgru by SendMessage only after junk and the banner are
		// set.
		player.SendMessage("StartujIgru");

	}

	void youWinOnExitClick(){

		foreach(AudioSource audioS in allAudioSources ){
			if(audioS.tag == "SoundFX")
				audioS.Stop();
		}

		clang.Play();
		
		// Saves player data before leaving the game view; stats were saved when
		// onPobedaRegistrujDone registered the win.
		savePlayerData();

			
		trailblazerGame.SetActive(false);
		youWinPanel.SetActive(false);
		pausebutton.SetActive(false);
		gameUIPanel.SetActive(false);
		// osposobi bek called manager (idi u levelselect)
		if(! levelPackMusic.Equals(null))
			levelPackMusic.Play();
		if(! inGameMusic.Equals(null))
			inGameMusic.Stop();
		pickupsContainer.GetComponent<PickupContainerManager>().GC();
		levelSelectionPanel.SetActive(true);
		UpdateLevelButtons(0);
		particles.SetActive(true);
		rankGameObject.SetActive(true);

		setLockedLevels();
	}

	public void youLostOnRestartLevelClick(){

		// Clears all junk first so the placement below starts from an empty set, because doJunk
		// only activates objects and never hides any.
		undoJunk(); // za svakakoa

		youLostPanel.SetActive (false);
		
		if(! dimVatraParticle.Equals(null))
		        dimVatraParticle.SetActive(false);

		levelLost.Stop();
		inGameMusic.Play();

		clang.Play();

		pausebutton.SetActive (true);

		if(levelpack_selected == 5){
			doJunk(-1); // svi idu
		}
		else if(levelpack_selected == 8){
			if(UnityEngine.Random.Range(0f, 1f) > 0.5)
				doJunk(-1); // svi idu
		}
		else if(levelpack_selected == 1)
			doJunk(3);
		else if(levelpack_selected == 2 || levelpack_selected == 6)
			doJunk(6);
		else if(levelpack_selected == 3 || levelpack_selected == 7)
			doJunk(12);
		else if(levelpack_selected == 4)
			doJunk (4);

		GameOverSFX.Stop();

		if (Admanager.Instance != null)
			Admanager.Instance.BannerViewTopShow (false);

		// Unlike the restart from the win panel, this one also unloads pickup add-ons before
		// restarting.
		pickupsContainer.GetComponent<PickupContainerManager>().UnloadAddOns();

		player.SendMessage("StartujIgru");

	}

	public void OnAwardClick(){

		// When no reward ad is loaded a new one is requested; the ad is shown only when IsLoaded
		// reports true.
		if (Admanager.Instance != null && !Admanager.Instance.rewardAd.IsLoaded()) {
			Admanager.Instance.requestNewReward();
		}

		if (Admanager.Instance != null && Admanager.Instance.rewardAd.IsLoaded()) {
			
			Admanager.Instance.rewardAd.Show();
		}

	}


	void youLostOnExitClick(){

		// An interstitial ad is shown when leaving after a loss, unlike the exit from the win
		// panel.
		if (Admanager.Instance != null)
			Admanager.Instance.ShowInterstitial ();
	
		clang.Play();
			
		savePlayerData();

		pickupsContainer.GetComponent<PickupContainerManager>().UnloadAddOns();
		pickupsContainer.GetComponent<PickupContainerManager>().GC();

		// Junk is cleared here because onIzgubljeno, unlike onPobeda, leaves it active.
		undoJunk();

		trailblazerGame.SetActive(false);
		youLostPanel.SetActive(false);
		
		// osposobi bek called manager (idi u levelselect)
		if(! dimVatraParticle.Equals(null))
			dimVatraParticle.SetActive(false);
		pausebutton.SetActive(false);
		gameUIPanel.SetActive(false);
		levelPackMusic.Play();
		levelLost.Stop();
		GameOverSFX.Stop();
		levelSelectionPanel.SetActive(true);
		UpdateLevelButtons(2);
		particles.SetActive(true);
		rankGameObject.SetActive(true); // za challenge

		setLockedLevels();
	}


	void undoJunk()
	{
		foreach(Transform child in djubreObjectsLista){ 
			child.gameObject.SetActive(false);
		}

	}
	void doJunk (int broj_djubreta)
	{
		int i=0;
		// Zero places nothing and a negative count places every child; a positive n activates the
		// first n plus 1 children because the test is i <= n, so 3 gives four.
		if(broj_djubreta == 0)
			return;
		if (broj_djubreta < 0) {
			foreach(Transform child in djubreObjectsLista){ 
				// Picks a random spot over the track: x from -1 to trackWidth-2, height from 1 to
				// 6, and z kept 15 units clear of each end, so trackLenght 100 and trackStretch 2
				// give z between 15 and 185.
				child.transform.position = new Vector3(UnityEngine.Random.Range(-1f, trackWidth-2), UnityEngine.Random.Range(1f, 6f), UnityEngine.Random.Range(15f, trackLenght*trackStretch-15f));
				child.gameObject.SetActive(true);
			}
		} else {
			foreach(Transform child in djubreObjectsLista){ 
				if(i<=broj_djubreta){
					child.transform.position = new Vector3(UnityEngine.Random.Range(-1f, trackWidth-2), UnityEngine.Random.Range(1f, 6f), UnityEngine.Random.Range(15f, trackLenght*trackStretch-15f));
					child.gameObject.SetActive(true);
				}
				i++;
			}
		}

	}

//********************************************************************************
	void Update ()
	{
		// Escape goes to the first active panel in this order: lost, options, win, level pack,
		// level select, then the running game while the pause button shows.
		if (youLostPanel.activeSelf) {
			if (Input.GetKeyDown ("escape"))
				youLostOnExitClick ();
		} else if (optionsMenu.activeSelf) {
			if (Input.GetKeyDown ("escape")) {
				// From options, escape confirms the settings and then calls doPause.
				OnOptionsOKClick ();
				doPause ();
			}
		} else if (youWinPanel.activeSelf) {
			if (Input.GetKeyDown ("escape"))
				youWinOnExitClick ();

			// c restarts from magenta (r 1, g 0, b 1) each frame, so the text flickers around
			// magenta; each flag flips when its channel passes a bound, so rx -1 with a random
			// factor of 1.5 gives r -0.5 and sets rx to 1.
			Color c = Color.magenta;
			c.r += rx * UnityEngine.Random.Range(0.01f,2.0f);
			c.g += gx * UnityEngine.Random.Range(0.01f,2.0f);
			c.b += bx * UnityEngine.Random.Range(0.01f,2.0f);
			if (c.r >= 1)
				rx = -1;
			if (c.g >= 1)
				gx = -1;
			if (c.b >= 1)
				bx = -1;
			if (c.r <= 0)
				rx = 1;
			if (c.g <= 0)
				gx = 1;
			if (c.b <= 0)
				bx = 1;

			newworldrecord.color = c;
		} else if (levelPackSelectionPanel.activeSelf) {
			if (Input.GetKeyDown ("escape"))
				levelPackOnBackClick ();
			// Grows the pack title by 6 points per frame until it reaches TTMax; the last step can
			// overshoot TTMax by up to 5.
			if (levelPackTileText.fontSize < TTMax)
				levelPackTileText.fontSize += 6;
		} else if (levelSelectionPanel.activeSelf) {
			if (Input.GetKeyDown ("escape"))
				levelSelectOnBackClick ();
		} else if (trailblazerGame.activeSelf && pausebutton.activeSelf) {
			if (Input.GetKeyDown ("escape"))
                doPause();
		}
	}
}
