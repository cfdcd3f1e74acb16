/*
 * Central scene controller: it keeps one shared instance in the static instanca, holds the
 * inspector references for menus, audio and level UI, and keeps the player's options in
 * PlayerPrefs. Awake claims the instance, empties the static djubreObjectsLista and loads saved
 * options; those are applied at once to the tilt input and the audio sources. Options are written
 * back on quit and whenever the application loses focus. Level packs are described by paired
 * per-level tables (a private data array and a public statistics array) that InitLevelData fills.
 * UpdateLevelButtons reads the tables of the pack in levelpack_selected to show, lock and unlock
 * level buttons and to choose level_selected. FlashText spawns delayed running-text banners while
 * the game object is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Audio;
using UnityStandardAssets.Cameras;
using System.Linq;
using Facebook.Unity;

public partial class Manager : MonoBehaviour 
{
	[HideInInspector] public float startBannerHeight = 1;   //definisano u StartBanner skripti i iskorisceno u CameraFollow skripti
	[HideInInspector] public float finishBannerHeight = 1;   //definisano u FinishBanner skripti i iskorisceno u CameraFollow skripti
    [HideInInspector] public float stopericaizigre;         //poziva se na kraju CameraFollow skripte
    [HideInInspector] public float najnizatacka;  //potrebna u CamareFollow skripti

    [HideInInspector] public string[] meshLines;

    [HideInInspector] public float d_mass;
	[HideInInspector] public float d_drag;
	[HideInInspector] public float d_angularDrag;
	[HideInInspector] public float d_movePower;
	[HideInInspector] public bool d_useTorque;
	[HideInInspector] public float d_maxAngularVelocity;
	[HideInInspector] public float d_jumpPower;

     public GameObject rewardBUTTON;
     public Text lostReason;
     public Text textFact;
    public AudioMixer audioMixer;
     public GameObject notifyPanel;
     public GameObject FBButton;

    //objekti za pojavljivanje slicica power ups-a
    public GameObject pickupsContainer;
    public GameObject extraLifeParticles;
    public GameObject extraTimeParticles;
    public GameObject extraJumpParticles;
    public GameObject powerJumpParticles;
    public GameObject StarImage;

    //ostali objekti
    public GameObject freeLookCamera;
    public GameObject testObjekatZaGasenje;

    //boje teksta u Game UI za odredjene crkve!
    public Color bojatekstaT;
    public Color bojatekstaG;
    public Color bojatekstaM;
    //djubre
    private static List<Transform> djubreObjectsLista;
    public int maxDjubreObjekata;

    //haotic skybox
    private float[] currTilingY;
    public Material[] skyboxes;
    // rank name
    [HideInInspector]
    public string[] ranknames;

    //TIMEATTACK način rada
    public GameObject[] Track;     //niz svih prefab track-ova
    public GameObject[] TrackNaopako; //niz svih prefab track-ova koji leze naopako
    public GameObject ColliderTrack; //invisible collider
    [HideInInspector] public int trackLenght;  // duzina track-a
    [HideInInspector] public float trackStretch; // resize along forward axis
    [HideInInspector] public int trackWidth; //number of subtracks, resize along right axis
    public ParticleSystem warpSpeedParticle; //black hole portal particle system

    //slike za level pack selection
    public Image[] levelPackButton;
    // boolean for pause menu
    private bool isPaused;
    // integers for selected level pack and level
    private int levelpack_selected;
    /// <summary>
    /// Holds a 1-based level number rather than an array index: UpdateLevelButtons sets it from
    /// level_min + 2 or level_min + 1, where level_min is a 0-based index into the pack's tables.
    /// </summary>
    private int level_selected;

    // level name string
    public string levelName;
    // best time for current level
    public string bestTime;

    // number of jumps for the ball
    [HideInInspector] public int numberOfJumps;
	// number of lives for the ball
	[HideInInspector] public int numberOfLives;
	//pocetna vrednost stoperice za svaki nivo
	[HideInInspector] public float inicijalnaStoperica;
	//kada je escape vreme capped, ovde se cuva originalna vrednost - za igranje minigame-a posle levela
	[HideInInspector] public float originalInicijalnaStoperica;

    // lost game fx
    public AudioSource GameOverSFX;
    // particles for lost game
    public GameObject particles;
    public GameObject warpParticles;
    // game object for trailblazer (game)
    public GameObject trailblazerGame;
	// pause menu object reference
	public GameObject pausebutton;
    // pause menu object reference
	public GameObject pausemenuPanel;
	// music for pause menu
	public AudioSource pauseMenuMusic;
	// player object reference
	public GameObject player;
	// panel for level pack selection scene
	public GameObject levelPackSelectionPanel;
	// game object for level selection panel
	public GameObject levelSelectionPanel;
	// game object for game UI panel
	public GameObject gameUIPanel;
	// game object for you win panel
	public GameObject youWinPanel;
    //text for you won stat
    public Text youwonstatistictext;
    public Text newworldrecord;
    // game object for you lost panel
    public GameObject youLostPanel;
    // game object for options menu
    public GameObject optionsMenu;
    // all audio sources in the game
    private AudioSource[] allAudioSources;
    // sound fx for game lost
    public AudioSource levelLost;
    //dim vatre particle system
    public GameObject dimVatraParticle;
    // music for level pack selection scene
    public AudioSource levelPackMusic;
    // music for in-game scene
    public AudioSource inGameMusic; 
    //sound for clang barrier sound
    public AudioSource clang;
    //beep
    public AudioSource disabled;
    //new record
    public AudioSource newRecord;
    //yeah
    public AudioSource yeah;
    //woohoo
    public AudioSource woohoo;
    //chimbar
    public AudioSource chimebar;
    //metal impact sound
    public AudioSource metalImpact;
    // texts for level packs, level selection, pause menu
    public Text levelPackTileText, levelSelectTileText, levelSelectInfoText, levelSelectLevelNameText, lockedText;
    // game object for finished game
    public GameObject finalLevelReached, wonStarImage;
    // button for next level
    public Button nextlevel;
    /// <summary>
    /// Prefab that doFlashText copies for every flashed message; the copy must have a Text in its
    /// children and a RectTransform.
    /// </summary>
    public runningText RT;
    private int TTMax;
    /// <summary>
    /// Count of levels with levelActive set in the selected pack, recounted from zero on each
    /// UpdateLevelButtons call and compared with level_min to decide whether a next level exists.
    /// </summary>
    private int brojnivoa;
    // for async loading
    private AsyncOperation async;
	// image for loading
	public Slider loadingBar; 
	public GameObject loadingImage;
	// banners for start and end of the level
	public GameObject finishBanner, startBanner;
	// canvas group for music options
	public GameObject music;
	// canvas group for sound options
	public GameObject sounds;
	// InputField script for name (SceneFirst);
	public InputField optionsName;
	// Slider script for music options
	public Slider sliderMusic;
	// Slider script for sound fx options
	public Slider sliderSound;
    public Toggle toogleTilt;
    public Slider sliderSensitivity;
    /// <summary>
    /// Range and default for tilt sensitivity; defaultSens (50) is the value loadPlayerData falls
    /// back to when no "tiltsens" key has been saved.
    /// </summary>
    private int minSens = 10;
    private int maxSens = 280;
    private int defaultSens = 50;
    /// <summary>
    /// Created with the field so Awake's loadPlayerData can fill it before any other method of this
    /// class reads it.
    /// </summary>
    [HideInInspector] public PlayerData playerData = new PlayerData();
    private int rx = 1;
    private int bx = 1;
    private int gx = 1;
    public AudioSource clickAudio;
    public GameObject djubreSabloni; 
    public GameObject tiltInput,LeftControl,RightControl,JumpControl,BrakeControl,MobileControl;
    public Button levelPackContinueButton;

    //score
    public Text textMileagePack, textNamePack, textMileageLevel, textNameLevel;
    public Text[] lvlCounter;
    public Image[] starImages;
	public Image[] starImagesRank;
	// panel for ranks
	public GameObject rankGameObject;
/// <summary>
/// Static, so it keeps pointing at the first Manager that ran Awake until that object is destroyed;
/// later copies find it already set.
/// </summary>
public static Manager instanca;
    /// <summary>
    /// Set once the tagged level buttons have been found; after that, UpdateLevelButtons reuses
    /// buttonList instead of searching the scene again.
    /// </summary>
    private bool formiranabuttonLista;
    /// <summary>
    /// Tagged level buttons in the order FindGameObjectsWithTag returned them; each index i stands
    /// for level i of the selected pack.
    /// </summary>
    private GameObject[] buttonList;
    private static Dictionary<string, int> bm;

    /// <summary>
    /// Read-only view of the selected pack, 1 to 8 in the switches of UpdateLevelButtons;
    /// assignment happens only inside this class.
    /// </summary>
    public int levelpackselected
    {
        get { return levelpack_selected; }
    }

    public int levelselected
    {
        get { return level_selected; }
    }

    /// <summary>
    /// String forms of the current selections, for callers that need text rather than an int.
    /// </summary>
    public string GetLevelSelected()
    {
        return level_selected.ToString();
    }

    public string GetLevelPackSelected()
    {
        return levelpack_selected.ToString();
    }

    /// Unity functions below
    void Awake()
    {
        //check if GameManager has a reference to this object not null
        if (instanca == null)
            instanca = this;
        else
        {
            //if there is a copy or duplicate, then destroy it and let only one instance stay
            if (instanca != this)
            {
                // Destroy only takes effect at the end of the frame, so the rest of Awake still
                // runs on this duplicate.
                Destroy(gameObject);
            }
            Debug.LogError("GameManager is not an instance of Manager.");
        }

        // A static list outlives scene reloads, but the Transforms it held belonged to the
        // previous scene, so it is emptied here rather than kept; on the first load it is created.
        if (djubreObjectsLista is null)
        {
            djubreObjectsLista = new List<Transform>();
        }
        else
        {
            djubreObjectsLista.Clear();
        }
        // loadPlayerData touches tiltInput, sounds, music and audioMixer, so those inspector
        // fields must be assigned before this Awake runs.
        loadPlayerData();
    }

    // called when application is closed by user
    void OnApplicationQuit()
    {
        // Writes the same keys as the focus-loss save, so quitting after a focus loss just
        // rewrites them.
        savePlayerData();
    }

    void OnApplicationFocus(bool hasFocus)
    {
        // Saves when the application loses focus (the flag is false then), before it may be
        // killed in the background.
        if(hasFocus == false)
        {
            savePlayerData();
        }
    }
    /// <summary>
    /// Player runningText
    /// </summary>

    // do flash text corutine
    IEnumerator doFlashText(string txt, float delay)
    {
        // The delay is measured in scaled time, so while Time.timeScale is 0 the message waits.
        yield return new WaitForSeconds(delay);
        // The check happens after the delay, so deactivating trailblazerGame during the wait drops
        // the message instead of showing it in another screen.
        if (trailblazerGame.activeSelf)
        {
            GameObject kontejner = GameObject.FindWithTag("kontejner");
            // Each call makes a new copy of RT, so messages flashed close together stack up
            // instead of replacing one another.
            runningText b = Instantiate(RT, RT.transform.position, Quaternion.identity);
            b.GetComponentInChildren<Text>().text = txt;
            // The copy is parented to the object tagged "kontejner" only after it is instantiated,
            // so its placement comes from the zeroed offsets below.
            b.transform.SetParent(kontejner.transform);
            // Zeroing both offsets after SetParent makes the copy fill its anchor area inside the
            // container, whatever position it kept while being reparented.
            b.GetComponent<RectTransform>().offsetMax = new Vector2(0f, 0f);
            b.GetComponent<RectTransform>().offsetMin = new Vector2(0f, 0f);
        }
    }

    // Flash running text (Game)
    public void FlashText(string txt, float delay)
    {
        // Returns at once; the text appears only when the coroutine's delay ends, and the
        // coroutine stops if this object is disabled first.
        StartCoroutine(doFlashText(txt, delay));
    }

    // Set all sound volumes from options
    private void setSoundVolumes()
    {
        // GetComponentsInChildren without arguments skips inactive objects, so audio sources under
        // inactive children of sounds or music keep their old volume.
        AudioSource[] soundsList = sounds.GetComponentsInChildren<AudioSource>();
        AudioSource[] musicList = music.GetComponentsInChildren<AudioSource>();

        foreach (AudioSource audioSrc in soundsList)
        {
            audioSrc.volume = playerData.soundVol;
        }

        foreach (AudioSource audioSrc in musicList)
        {
            audioSrc.volume = playerData.musicVol;
        }

        // Turns the linear 0..1 sound volume into a 0..1 fader position: soundVol 1 gives 1 and 0
        // dB, soundVol 0.5 gives about 0.699 and about -24 dB, soundVol 0.1 gives 0 and -80 dB.
        float volume = Mathf.Log10(playerData.soundVol) + 1;
        // Mathf.Lerp clamps its t to 0..1, so soundVol below 0.1 and soundVol 0 (Log10 gives
        // negative infinity) both give -80 dB instead of a value out of range.
        audioMixer.SetFloat("MastVol", Mathf.Lerp(-80f, 0f, volume));
    }

    // savePlayerData
    void savePlayerData() {
		// Keys written here must match the keys loadPlayerData reads, or saved values come back as
		// defaults.
		PlayerPrefs.SetString("name", playerData.playerName);
		PlayerPrefs.SetFloat("ml", playerData.mileage);
        PlayerPrefs.SetFloat("musicVol", playerData.musicVol);
        PlayerPrefs.SetFloat("soundVol", playerData.soundVol);
        // PlayerPrefs has no bool type, so tilt is stored as 1 for on and 0 for off.
        int tilt = playerData.tilt ? 1 : 0;
        PlayerPrefs.SetInt("tilt", tilt);
        PlayerPrefs.SetFloat("tiltsens", playerData.tiltSensitivity);
        PlayerPrefs.SetInt("reviewcnt", playerData.reviewcnt);
        // Flushes the values to storage now, because a process killed in the background may never
        // reach the normal write.
        PlayerPrefs.Save();
    }

    // loadPlayerData
    private void loadPlayerData() {
        //load controls mode

        playerData.ctrlLayout = PlayerPrefs.GetInt("ctrllayout", 0); //da bude common, then left, then right

        // Defaults for a first run: name "Player", mileage 0, and both volumes at full (1).
        playerData.playerName = PlayerPrefs.GetString("name", "Player");
        playerData.mileage = PlayerPrefs.GetFloat("ml", 0);
        playerData.musicVol = PlayerPrefs.GetFloat("musicVol", 1);
        playerData.soundVol = PlayerPrefs.GetFloat("soundVol", 1);

        //load tilt and tiltsens
        
        int tilt = PlayerPrefs.GetInt("tilt", 0);
        // Any stored number other than 1 reads as tilt off, so 0 and the default both disable it.
        playerData.tilt = (tilt == 1);
        playerData.tiltSensitivity = PlayerPrefs.GetFloat("tiltsens", defaultSens);
        //setuj tilt input sensitivity
        tiltInput.GetComponent<UnityStandardAssets.CrossPlatformInput.TiltInput>().fullTiltAngle = playerData.tiltSensitivity;
        


        // load reviewrequest counter
        playerData.reviewcnt = PlayerPrefs.GetInt("reviewcnt", 5);
        // set sound volumes
        setSoundVolumes();
	}

	// set off all level packs active without loading again whole level pack
	private void UpdateLevelButtons(int mode)
    {
        // FindGameObjectsWithTag returns only active objects, and later calls hide the buttons of
        // inactive levels, so the list is captured once and reused; a fresh search would miss the
        // hidden buttons.
        if (!formiranabuttonLista)
        {
            buttonList = GameObject.FindGameObjectsWithTag("LevelButton");
            formiranabuttonLista = true;
        }

        bool done;
        bool active;
		// Every cached button is reactivated first so GetComponentInChildren in the next loop can
		// reach its Text.
		for (int i = 0; i < buttonList.Length; i++)
        {
            buttonList[i].SetActive(true);
        }

        // Reset here because the loop over 47 indices below recounts the active levels for the
        // newly selected pack.
        brojnivoa = 0;
        for (int i = 0; i < buttonList.Length; i++)
        {
            // Button labels are 1-based: index 0 shows "1", index 9 shows "10".
            buttonList[i].GetComponentInChildren<Text>().text = (string.Empty + (i + 1));
            active = false;
            // Packs 1 to 8 map to learn, arcade, speed, thinker, junk, arcade challenge, speed
            // challenge and random; any other value leaves active false, so every button is
            // hidden.
            switch (levelpack_selected)
            {
                case 1:
                    {
                        active = learn_data[i].levelActive;
                        break;
                    }
                case 2:
                    {
                        active = arcade_data[i].levelActive;
                        break;
                    }
                case 3:
                    {
                        active = speed_data[i].levelActive;
                        break;
                    }
                case 4:
                    {
                        active = thinker_data[i].levelActive;
                        break;
                    }
                case 5:
                    {
                            active = junk_data[i].levelActive;
                            break;
                    }
                case 6:
                    {
                        active = arcade_challenge_data[i].levelActive;
                        break;
                    }
                case 7:
                    {
                        active = speed_challenge_data[i].levelActive;
                        break;
                    }
                case 8:
                    {
                        active = random_data[i].levelActive;
                        break;
                    }
            }
            buttonList[i].SetActive(active);
        }
        // Ends as the highest index of an active level whose statistics say done, or -1 if none
        // is; with levels 0, 1 and 3 done it is 3 even though 2 is not.
        int level_min = -1;
		// Scans indices 0 to 46 of the 48-entry tables; buttonList must have an entry at every
		// index that is active in the selected pack.
		for (int i = 0; i < 47; i++)
        {
            active = false;
            switch (levelpack_selected)
            {
                case 1:
                    {
                        active = learn_data[i].levelActive;
                        break;
                    }
                case 2:
                    {
                        active = arcade_data[i].levelActive;
                        break;
                    }
                case 3:
                    {
                        active = speed_data[i].levelActive;
                        break;
                    }
                case 4:
                    {
                        active = thinker_data[i].levelActive;
                        break;
                    }
                case 5:
                {
                        active = junk_data[i].levelActive;
                        break;
                }
                case 6:
                    {
                        active = arcade_challenge_data[i].levelActive;
                        break;
                    }
                case 7:
                    {
                        active = speed_challenge_data[i].levelActive;
                        break;
                    }
                case 8:
                    {
                        active = random_data[i].levelActive;
                        break;
                    }
            }
            // Every active level is first made non-interactable, then unlocked only if its
            // statistics entry is done; the one level after level_min is unlocked further down.
            if (active)
            {
               
            	// get number of active levels
				brojnivoa++;

                //za svaki nivo uzmi level pack iz active level pack liste i provjeri da li postoji objekat u toj listi da mu je done true
				
                buttonList[i].GetComponent<Button>().interactable = false;
                // Reset for each level so a done flag from the previous index never carries over.
                done = false;
                switch (levelpack_selected)
                {
                    case 1:
                        {
                            done = learn_stat[i].done;
                            break;
                        }
                    case 2:
                        {
                            done = arcade_stat[i].done;
                            break;
                        }
                    case 3:
                        {
                            done = speed_stat[i].done;
                            break;
                        }
                    case 4:
                        {
                            done = thinker_stat[i].done;
                            break;
                        }
                    case 5:
                        {
                            done = junk_stat[i].done;
                            break;
                        }
                    case 6:
                        {
                            done = arcade_challenge_stat[i].done;
                            break;
                        }
                    case 7:
                        {
                            done = speed_challenge_stat[i].done;
                            break;
                        }
                    case 8:
                        {
                            done = random_stat[i].done;
                            break;
                        }
                }
                if (done)
                {
					buttonList[i].GetComponent<Button>().interactable = true;
                    buttonList[i].GetComponentInChildren<ButtonTextFlash>().okImage.enabled = true;
					// Overwritten on every done level, so the last assignment wins and gives the
					// highest done index.
					level_min = i;
                }
                else
                {
                    buttonList[i].GetComponentInChildren<ButtonTextFlash>().okImage.enabled = false;
                }
            }
        }
        // Deactivate star image
        StarImage.SetActive(false);
        // Find next level and activate star image if some level is done and we are at the last level
        
        if (level_min + 1 < brojnivoa)
        {
            // Opens the first level after the highest done one. With levels 0 to 4 done and 36
            // active, level_min is 4, button index 5 (labelled "6") becomes interactable, and mode
            // 1 below selects level number 6.
            buttonList[level_min + 1].GetComponent<Button>().interactable = true;
            if(mode == 1)
            {
                // Mode 1 jumps straight to the next open level, turning the 0-based level_min into
                // a 1-based number by adding 2.
                level_selected = level_min + 2;
            }
            if (mode == 0)
            {
                // Mode 0 only nudges the current selection forward by one and never jumps back,
                // nor past the first unfinished level.
                if (level_min + 2 > level_selected)
                {
                    level_selected++;
                }
            }
        }
        else
        {
            if (mode == 1)
            {
                // Reached when the last active level is done or when the pack has no active
                // levels. With 36 levels all done, level_min is 35 and mode 1 selects number 36;
                // with none active, level_min stays -1 and mode 1 selects 0.
                level_selected = level_min + 1;
            }
            if (mode == 0)
            {
                if (level_min + 1 > level_selected)
                {
                    level_selected++;
                }
            }
            // The star shows only when a real level is selected in this branch, so a pack with
            // nothing active (level_selected 0) leaves it hidden.
            if (level_selected > 0)
            {
                StarImage.SetActive(true);
            }    
        }
        // Runs last so the statistics shown match the final value of level_selected.
        levelSelectShowStat();
       
    }

    /// <summary>
    /// Fills the data tables of all eight packs; UpdateLevelButtons reads these tables, so the
    /// levelActive flags it relies on are set here.
    /// </summary>
    private void InitLevelData()
    {
        InitLearnLevelData();
        InitArcadeLevelData();
        InitSpeedLevelData();
        InitThinkerLevelData();
        InitJunkLevelData();
        InitArcadeChallengeLevelData();
        InitSpeedChallengeLevelData();
        InitRandomLevelData();
    }

    /// <summary>
    /// Each pack has 48 slots: a private data table (name, file, settings) and a public statistics
    /// table (done flag) that share the same index for the same level.
    /// </summary>
    private LearnData[] learn_data = new LearnData[48];
    public LearnStatistics[] learn_stat = new LearnStatistics[48];
    private ArcadeData[] arcade_data = new ArcadeData[48];
    public ArcadeStatistics[] arcade_stat = new ArcadeStatistics[48];
    private SpeedData[] speed_data = new SpeedData[48];
    public SpeedStatistics[] speed_stat = new SpeedStatistics[48];
    private ThinkerData[] thinker_data = new ThinkerData[48];
    public ThinkerStatistics[] thinker_stat = new ThinkerStatistics[48];
    private JunkData[] junk_data = new JunkData[48];
    public JunkStatistics[] junk_stat = new JunkStatistics[48];
    private ArcadeChallengeData[] arcade_challenge_data = new ArcadeChallengeData[48];
    public ArcadeChallengeStatistics[] arcade_challenge_stat = new ArcadeChallengeStatistics[48];
    private SpeedChallengeData[] speed_challenge_data = new SpeedChallengeData[48];
    public SpeedChallengeStatistics[] speed_challenge_stat = new SpeedChallengeStatistics[48];
    private RandomData[] random_data = new RandomData[48];
    public RandomStatistics[] random_stat = new RandomStatistics[48];
    /// <summary>
    /// Fills the learn pack: all 48 slots are first marked inactive, then the first 36 (indices 0
    /// to 35) are given their settings and made active.
    /// </summary>
    void InitLearnLevelData()
    {
        // The reset means any slot not assigned below keeps levelActive false, so
        // UpdateLevelButtons hides its button and does not count it in brojnivoa.
        for (int i = 0; i < 48; i++)
        {
            learn_data[i].levelActive = false;
        }
        // added levelActive = true
        learn_data[00].levelActive = true;
        learn_data[00].levelname = "Great Red Spot";
        learn_data[00].filename = "learn00";
        // In every learn entry, tileChar and flat get the same length: one and one here, up to
        // five and five for index 14.
        learn_data[00].tileChar = new char[] { 'R', 'V' };
        learn_data[00].flat = new float[] { 0f, 0f };
        learn_data[00].no_jumps = 1;
        learn_data[00].no_lives = 2;
        learn_data[00].vreme_stoperice = 18;

        // no_lives is 2 for every learn level except index 30, which has 3.
        learn_data[01].levelActive = true;
        learn_data[01].levelname = "Jumper";
        learn_data[01].filename = "learn01";
        learn_data[01].tileChar = new char[] { 'J' };
        learn_data[01].flat = new float[] { 0f };
        learn_data[01].no_jumps = 1;
        learn_data[01].no_lives = 2;
        learn_data[01].vreme_stoperice = 18;


        learn_data[02].levelActive = true;
        learn_data[02].levelname = "Europe";
        learn_data[02].filename = "learn02";
        learn_data[02].flat = new float[] { 0f, 0f };
        learn_data[02].tileChar = new char[] { 'R', 'V' };
        learn_data[02].no_jumps = 1;
        learn_data[02].no_lives = 2;
        learn_data[02].vreme_stoperice = 18;




        learn_data[03].levelActive = true;
        learn_data[03].levelname = "Callisto";
        learn_data[03].filename = "learn03";
        learn_data[03].flat = new float[] { 0f, 0f };
        learn_data[03].tileChar = new char[] { 'R', 'V' };
        learn_data[03].no_jumps = 1;
        learn_data[03].no_lives = 2;
        learn_data[03].vreme_stoperice = 17;


        learn_data[04].levelActive = true;
        learn_data[04].levelname = "Thebe";
        learn_data[04].filename = "learn04";
        learn_data[04].flat = new float[] { 0f, 0f, 0f };
        learn_data[04].tileChar = new char[] { 'B', 'R', 'V' };
        // no_jumps ranges from 0 to 8 across the learn levels; this entry allows 6.
        learn_data[04].no_jumps = 6;
        learn_data[04].no_lives = 2;
        learn_data[04].vreme_stoperice = 16;


        learn_data[05].levelActive = true;
        learn_data[05].levelname = "Jump and Brake";
        learn_data[05].filename = "learn05";
        learn_data[05].flat = new float[] { 0f, 0f, 0f };
        learn_data[05].tileChar = new char[] { 'B', 'R', 'V' };
        learn_data[05].no_jumps = 2;
        learn_data[05].no_lives = 2;
        learn_data[05].vreme_stoperice = 17;

        learn_data[06].levelActive = true;
        learn_data[06].levelname = "Elara";
        learn_data[06].filename = "learn06";
        learn_data[06].flat = new float[] { 0f, 0f, 0f, 0f };
        learn_data[06].tileChar = new char[] { 'S', 'V', 'A', 'B' };
        learn_data[06].no_jumps = 2;
        learn_data[06].no_lives = 2;
        learn_data[06].vreme_stoperice = 14;


        learn_data[07].levelActive = true;
        learn_data[07].levelname = "Leda";
        learn_data[07].filename = "learn07";
        learn_data[07].flat = new float[] { 0f, 0f };
        learn_data[07].tileChar = new char[] { 'J', 'V' };
        learn_data[07].no_jumps = 5;
        learn_data[07].no_lives = 2;
        learn_data[07].vreme_stoperice = 16;

        learn_data[08].levelActive = true;
        learn_data[08].levelname = "Kale";
        learn_data[08].filename = "learn08";
        learn_data[08].flat = new float[] { 0f, 0f };
        learn_data[08].tileChar = new char[] { 'W', 'J' };
        // One of several learn levels with no_jumps 0, alongside indices 15, 16, 24, 30, 31, 33
        // and 34.
        learn_data[08].no_jumps = 0;
        learn_data[08].no_lives = 2;
        learn_data[08].vreme_stoperice = 16;

        learn_data[09].levelActive = true;
        learn_data[09].levelname = "Cyllene";
        learn_data[09].filename = "learn09";
        learn_data[09].flat = new float[] { 0f, 0f };
        learn_data[09].tileChar = new char[] { 'V', 'S' };
        learn_data[09].no_jumps = 8;
        learn_data[09].no_lives = 2;
        learn_data[09].vreme_stoperice = 16;

        learn_data[10].levelActive = true;
        learn_data[10].levelname = "Kore";
        learn_data[10].filename = "learn10";
        learn_data[10].flat = new float[] { 0f, 0f };
        learn_data[10].tileChar = new char[] { 'J', 'B' };
        learn_data[10].no_jumps = 2;
        learn_data[10].no_lives = 2;
        learn_data[10].vreme_stoperice = 16;

        learn_data[11].levelActive = true;
        learn_data[11].levelname = "Carme";
        learn_data[11].filename = "learn11";
        learn_data[11].flat = new float[] { 0f, 0f };
        learn_data[11].tileChar = new char[] { 'R', 'B' };
        learn_data[11].no_jumps = 1;
        learn_data[11].no_lives = 2;
        learn_data[11].vreme_stoperice = 15;


        learn_data[12].levelActive = true;
        learn_data[12].levelname = "Eukelade";
        learn_data[12].filename = "learn12";
        learn_data[12].flat = new float[] { 0f };
        learn_data[12].tileChar = new char[] { 'R' };
        learn_data[12].no_jumps = 5;
        learn_data[12].no_lives = 2;
        // Smallest vreme_stoperice in the learn pack (12); the largest is 30, at index 22.
        learn_data[12].vreme_stoperice = 12;

        learn_data[13].levelActive = true;
        learn_data[13].levelname = "Bumpy Road";
        learn_data[13].filename = "learn13";
        // The first learn entry with a non-zero flat value; the others are indices 15, 21, 25
        // (where the non-zero value comes first) and 33.
        learn_data[13].flat = new float[] { 0f, 0.3f };
        learn_data[13].tileChar = new char[] { 'R', 'I' };
        learn_data[13].no_jumps = 5;
        learn_data[13].no_lives = 2;
        learn_data[13].vreme_stoperice = 15;

        learn_data[14].levelActive = true;
        learn_data[14].levelname = "Eurydome";
        learn_data[14].filename = "learn14";
        learn_data[14].flat = new float[] { 0f, 0f, 0f, 0f, 0f };
        learn_data[14].tileChar = new char[] { 'W', 'V', 'M', 'A', 'I' };
        learn_data[14].no_jumps = 5;
        learn_data[14].no_lives = 2;
        learn_data[14].vreme_stoperice = 18;

        learn_data[15].levelActive = true;
        learn_data[15].levelname = "Hegemone";
        learn_data[15].filename = "learn15";
        learn_data[15].flat = new float[] { 0f, 0.3f };
        learn_data[15].tileChar = new char[] { 'A', 'S' };
        learn_data[15].no_jumps = 0;
        learn_data[15].no_lives = 2;
        learn_data[15].vreme_stoperice = 18;


        learn_data[16].levelActive = true;
        learn_data[16].levelname = "Arche";
        learn_data[16].filename = "learn16";
        learn_data[16].flat = new float[] { 0f, 0f };
        learn_data[16].tileChar = new char[] { 'R', 'B' };
        learn_data[16].no_jumps = 0;
        learn_data[16].no_lives = 2;
        learn_data[16].vreme_stoperice = 20;

        learn_data[17].levelActive = true;
        learn_data[17].levelname = "Isonoe";
        learn_data[17].filename = "learn17";
        learn_data[17].flat = new float[] { 0f, 0f };
        learn_data[17].tileChar = new char[] { 'G', 'R' };
        learn_data[17].no_jumps = 8;
        learn_data[17].no_lives = 2;
        learn_data[17].vreme_stoperice = 15;

        learn_data[18].levelActive = true;
        learn_data[18].levelname = "Sponde";
        learn_data[18].filename = "learn18";
        learn_data[18].flat = new float[] { 0f, 0f };
        learn_data[18].tileChar = new char[] { 'G', 'V' };
        learn_data[18].no_jumps = 2;
        learn_data[18].no_lives = 2;
        learn_data[18].vreme_stoperice = 15;

        learn_data[19].levelActive = true;
        learn_data[19].levelname = "Autonoe";
        learn_data[19].filename = "learn19";
        learn_data[19].flat = new float[] { 0f, 0f };
        learn_data[19].tileChar = new char[] { 'G', 'S' };
        learn_data[19].no_jumps = 5;
        learn_data[19].no_lives = 2;
        learn_data[19].vreme_stoperice = 17;

        learn_data[20].levelActive = true;
        // Uses the same levelname as index 17; the two entries differ in filename and in every
        // other setting.
        learn_data[20].levelname = "Isonoe";
        learn_data[20].filename = "learn20";
        learn_data[20].flat = new float[] { 0f, 0f, 0f };
        learn_data[20].tileChar = new char[] { 'I', 'M', 'J' };
        learn_data[20].no_jumps = 7;
        learn_data[20].no_lives = 2;
        learn_data[20].vreme_stoperice = 18;


        learn_data[21].levelActive = true;
        learn_data[21].levelname = "Sinope";
        learn_data[21].filename = "learn21";
        learn_data[21].flat = new float[] { 0f, 0.4f };
        learn_data[21].tileChar = new char[] { 'A', 'V' };
        learn_data[21].no_jumps = 1;
        learn_data[21].no_lives = 2;
        learn_data[21].vreme_stoperice = 17;

        learn_data[22].levelActive = true;
        learn_data[22].levelname = "Megaclite";
        learn_data[22].filename = "learn22";
        learn_data[22].flat = new float[] { 0f };
        learn_data[22].tileChar = new char[] { 'B' };
        learn_data[22].no_jumps = 4;
        learn_data[22].no_lives = 2;
        // Largest vreme_stoperice in the learn pack, paired with a single tile character and 4
        // jumps.
        learn_data[22].vreme_stoperice = 30;

        learn_data[23].levelActive = true;
        learn_data[23].levelname = "Locaste";
        learn_data[23].filename = "learn23";
        learn_data[23].flat = new float[] { 0f, 0f };
        learn_data[23].tileChar = new char[] { 'B', 'J' };
        learn_data[23].no_jumps = 8;
        learn_data[23].no_lives = 2;
        learn_data[23].vreme_stoperice = 18;

        learn_data[24].levelActive = true;
        learn_data[24].levelname = "Orthosie";
        learn_data[24].filename = "learn24";
        learn_data[24].flat = new float[] { 0f, 0f, 0f };
        learn_data[24].tileChar = new char[] { 'A', 'M', 'J' };
        learn_data[24].no_jumps = 0;
        learn_data[24].no_lives = 2;
        learn_data[24].vreme_stoperice = 18;


        learn_data[25].levelActive = true;
        learn_data[25].levelname = "Himalia";
        learn_data[25].filename = "learn25";
        learn_data[25].flat = new float[] { 0.3f, 0f };
        learn_data[25].tileChar = new char[] { 'A', 'V' };
        learn_data[25].no_jumps = 1;
        learn_data[25].no_lives = 2;
        learn_data[25].vreme_stoperice = 16;

        learn_data[26].levelActive = true;
        learn_data[26].levelname = "Metis";
        learn_data[26].filename = "learn26";
        learn_data[26].flat = new float[] { 0f, 0f, 0f, 0f };
        learn_data[26].tileChar = new char[] { 'M', 'V', 'S', 'J' };
        learn_data[26].no_jumps = 3;
        learn_data[26].no_lives = 2;
        learn_data[26].vreme_stoperice = 18;

        learn_data[27].levelActive = true;
        learn_data[27].levelname = "Adrastea";
        learn_data[27].filename = "learn27";
        learn_data[27].flat = new float[] { 0f };
        learn_data[27].tileChar = new char[] { 'S' };
        learn_data[27].no_jumps = 2;
        learn_data[27].no_lives = 2;
        learn_data[27].vreme_stoperice = 15;

        learn_data[28].levelActive = true;
        learn_data[28].levelname = "Amalthea";
        learn_data[28].filename = "learn28";
        learn_data[28].flat = new float[] { 0f };
        learn_data[28].tileChar = new char[] { 'W' };
        learn_data[28].no_jumps = 7;
        learn_data[28].no_lives = 2;
        learn_data[28].vreme_stoperice = 13;

        learn_data[29].levelActive = true;
        learn_data[29].levelname = "Io";
        learn_data[29].filename = "learn29";
        learn_data[29].flat = new float[] { 0f, 0f };
        learn_data[29].tileChar = new char[] { 'I', 'M' };
        learn_data[29].no_jumps = 8;
        learn_data[29].no_lives = 2;
        learn_data[29].vreme_stoperice = 17;

        learn_data[30].levelActive = true;
        learn_data[30].levelname = "Gamymede";
        learn_data[30].filename = "learn30";
        learn_data[30].flat = new float[] { 0f, 0f };
        learn_data[30].tileChar = new char[] { 'J', 'W' };
        learn_data[30].no_jumps = 0;
        // The only learn entry with 3 lives, together with a vreme_stoperice of 20 and no_jumps 0.
        learn_data[30].no_lives = 3;
        learn_data[30].vreme_stoperice = 20;

        learn_data[31].levelActive = true;
        learn_data[31].levelname = "Themisto";
        learn_data[31].filename = "learn31";
        learn_data[31].flat = new float[] { 0f, 0f, 0f, 0f };
        learn_data[31].tileChar = new char[] { 'S', 'V', 'A', 'G' };
        learn_data[31].no_jumps = 0;
        learn_data[31].no_lives = 2;
        learn_data[31].vreme_stoperice = 16;

        learn_data[32].levelActive = true;
        learn_data[32].levelname = "Lysithea";
        learn_data[32].filename = "learn32";
        learn_data[32].flat = new float[] { 0f, 0f };
        learn_data[32].tileChar = new char[] { 'R', 'B' };
        learn_data[32].no_jumps = 8;
        learn_data[32].no_lives = 2;
        learn_data[32].vreme_stoperice = 16;

        learn_data[33].levelActive = true;
        learn_data[33].levelname = "Euporie";
        learn_data[33].filename = "learn33";
        learn_data[33].flat = new float[] { 0f, 0.2f, 0f };
        learn_data[33].tileChar = new char[] { 'G', 'A', 'V' };
        learn_data[33].no_jumps = 0;
        learn_data[33].no_lives = 2;
        // Second largest vreme_stoperice in the pack (25), on an entry with a non-zero middle flat
        // value and no_jumps 0.
        learn_data[33].vreme_stoperice = 25;

        learn_data[34].levelActive = true;
        learn_data[34].levelname = "Thelxinoe";
        learn_data[34].filename = "learn34";
        learn_data[34].flat = new float[] { 0f, 0f };
        learn_data[34].tileChar = new char[] { 'G', 'S' };
        learn_data[34].no_jumps = 0;
        learn_data[34].no_lives = 2;
        learn_data[34].vreme_stoperice = 15;

        learn_data[35].levelActive = true;
        learn_data[35].levelname = "Euanthe";
        learn_data[35].filename = "learn35";
        learn_data[35].flat = new float[] { 0f, 0f, 0f };
        learn_data[35].tileChar = new char[] { 'R', 'I', 'A' };
        learn_data[35].no_jumps = 4;
        learn_data[35].no_lives = 2;
        // Last filled learn entry, index 35 (button "36"); indices 36 to 47 keep the inactive flag
        // from the reset loop, so brojnivoa is 36 for this pack.
        learn_data[35].vreme_stoperice = 20;

    }
}
