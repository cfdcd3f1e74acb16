/*
 * Runs the main menu scene. It shows a one-second welcome panel, then moves between the main,
 * options, about and control-layout panels, animates a row of four icons, and loads a level with a
 * progress bar. Settings live in a static PlayerData. loadPlayerData fills it from PlayerPrefs in
 * Awake; settingsClick copies it into the options widgets, and OnOptionsOKClick copies the widgets
 * back. savePlayerData writes it out on options OK, before a level load, on quit and when focus is
 * lost. Pressing Escape on an open sub-panel acts like that panel's OK button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Settings persisted through PlayerPrefs by savePlayerData and read back by loadPlayerData.
    /// </summary>
    public class PlayerData
    {
        public int ctrLayout;
        public float mileage;
        public string playerName;
        public float musicVol;
        public float soundVol;
        public bool tilt;
        public float tiltSensitivity;
    }

    public Text mileageText;
    public GameObject welcomePanel, titlePanel, mainMenu, optionsMenu, aboutMenu, ctrlLayoutMenu;
    public InputField optionsName;
    public Slider sliderMusic, sliderSound;
    public Toggle toogleTilt;
    public Slider sliderSensitivity;

    //Ctrl layout
    public Image ctrLayoutImg0, ctrLayoutImg1, ctrLayoutImg2, ctrLayoutImg3, ctrLayoutImg4, ctrLayoutImg5;
    public Image ctrLayoutImgPreview0, ctrLayoutImgPreview1, ctrLayoutImgPreview2, ctrLayoutImgPreview3, ctrLayoutImgPreview4, ctrLayoutImgPreview5;

    public Slider loadingBar;
    public GameObject loadingImage;
    public AudioSource pingAudio, clickAudio, bgMusic;

    //Icons
    public Image ikona1, ikona2, ikona3, ikona4;

    /// <summary>
    /// Static, so every MainMenu instance shares the same settings, and they outlast any one
    /// instance during the session.
    /// </summary>
    private static PlayerData playerData = new PlayerData();

    /// <summary>
    /// The sensitivity slider works in 0..1 and is mapped linearly onto minSens..maxSens;
    /// defaultSens is used only when no saved value exists.
    /// </summary>
    private int minSens = 10;
    private int maxSens = 280;
    private int defaultSens = 50;

    // player pics
    private int iconaNo = 2;
    /// <summary>
    /// smer is the step of +1 or -1 between icons, and protekloVreme counts the seconds since the
    /// last trigger.
    /// </summary>
    private int smer = -1;
    private float protekloVreme = 0f;

    private AsyncOperation async;

    void Update()
    {
        //Change icons
        if(mainMenu.activeSelf)
        {
            // Once a second this moves to the next icon and fires its animator trigger. Starting
            // at 2 with step -1 the order is 1, 2, 3, 4, 3, 2, 1, 2, because the step flips on
            // reaching 1 or 4.
            protekloVreme += Time.deltaTime;
            if(protekloVreme > 1.0f)
            {
                // Reset to 0 rather than reduced by 1, so any time past the full second is
                // dropped.
                protekloVreme = 0f;
                iconaNo += smer;
                if (iconaNo == 4 || iconaNo == 1) smer = smer * -1;
                switch (iconaNo)
                {
                    case 1:
                        ikona1.GetComponent<Animator>().SetTrigger("go");
                        break;
                    case 2:
                        ikona2.GetComponent<Animator>().SetTrigger("go");
                        break;
                    case 3:
                        ikona3.GetComponent<Animator>().SetTrigger("go");
                        break;
                    case 4:
                        ikona4.GetComponent<Animator>().SetTrigger("go");
                        break;
                }
            }
        }


        // Each handler both plays the ping and swaps panels, and the options one also saves, so
        // Escape behaves exactly like pressing the panel's OK button.
        if (optionsMenu.activeSelf && Input.GetKeyDown("escape"))
        {
            OnOptionsOKClick();
        }
        if (aboutMenu.activeSelf && Input.GetKeyDown("escape"))
        {
            OnAboutOKClick();
        }
        if (ctrlLayoutMenu.activeSelf && Input.GetKeyDown("escape"))
        {
            OnCtrlLayoutOKClick();
        }
    }

    /// <summary>
    /// Goes back to options without saving; the chosen layout reaches PlayerPrefs on the next
    /// savePlayerData call, such as options OK.
    /// </summary>
    public void OnCtrlLayoutOKClick()
    {

        ctrlLayoutMenu.SetActive(false);
        optionsMenu.SetActive(true);

        pingAudio.Play();
    }

    //on ctrlLayout choose
    public void OnLayoutButtonClick(int layout)
    {

        // The layout is stored as given. All twelve images are hidden first and then the pair for
        // 0 to 5 is shown, so any other value leaves every image hidden.
        pingAudio.Play();
        playerData.ctrLayout = layout;
        //Image art
        ctrLayoutImg0.enabled = false;
        ctrLayoutImg1.enabled = false;
        ctrLayoutImg2.enabled = false;
        ctrLayoutImg3.enabled = false;
        ctrLayoutImg4.enabled = false;
        ctrLayoutImg5.enabled = false;
        //Image preview
        ctrLayoutImgPreview0.enabled = false;
        ctrLayoutImgPreview1.enabled = false;
        ctrLayoutImgPreview2.enabled = false;
        ctrLayoutImgPreview3.enabled = false;
        ctrLayoutImgPreview4.enabled = false;
        ctrLayoutImgPreview5.enabled = false;

        switch (playerData.ctrLayout)
        {
            case 0:
                ctrLayoutImg0.enabled = true;
                ctrLayoutImgPreview0.enabled = true;
                break;
            case 1:
                ctrLayoutImg1.enabled = true;
                ctrLayoutImgPreview1.enabled = true;
                break;
            case 2:
                ctrLayoutImg2.enabled = true;
                ctrLayoutImgPreview2.enabled = true;
                break;
            case 3:
                ctrLayoutImg3.enabled = true;
                ctrLayoutImgPreview3.enabled = true;
                break;
            case 4:
                ctrLayoutImg4.enabled = true;
                ctrLayoutImgPreview4.enabled = true;
                break;
            case 5:
                ctrLayoutImg5.enabled = true;
                ctrLayoutImgPreview5.enabled = true;
                break;
        }
    }
    /// <summary>
    /// Click and ping both follow soundVol; only bgMusic follows musicVol.
    /// </summary>
    private void setSoundVolumes()
    {
        clickAudio.volume = playerData.soundVol;
        pingAudio.volume = playerData.soundVol;
        bgMusic.volume = playerData.musicVol;
    }
    public void OnSoundValueChanged()
    {
        playerData.soundVol = sliderSound.value;
        setSoundVolumes();
        // A sample click plays only when none is already sounding, so dragging the slider does not
        // restart it on every change.
        if (!clickAudio.isPlaying) clickAudio.Play();
    }

    public void OnMusicValueChanged()
    {
        playerData.musicVol = sliderMusic.value;
        setSoundVolumes();
    }

    public void OnSensitivityValueChanged()
    {
        // Worked value: a slider at 0.5 gives 10 + 270 × 0.5 = 145.
        playerData.tiltSensitivity = minSens + (maxSens - minSens) * sliderSensitivity.value;
    }

    public void OnTiltChange()
    {
        if (toogleTilt.isOn)
        {
            sliderSensitivity.interactable = true;
        }
        else
        {
            // This only stops the slider from being edited; the stored sensitivity is kept.
            sliderSensitivity.interactable = false;

        }
    }

    public void OnOptionsOKClick()
    {
        // Name, tilt and sensitivity are taken from the widgets only here, while volumes and
        // layout were already written to playerData as they changed.
        playerData.playerName = optionsName.text;
        playerData.tilt = toogleTilt.isOn;
        playerData.tiltSensitivity = minSens + (maxSens - minSens) * sliderSensitivity.value;

        pingAudio.Play();

        optionsMenu.SetActive(false);
        mainMenu.SetActive(true);
        savePlayerData();
    }

    public void OnOptionsAdvancedClick()
    {
        pingAudio.Play();
        // The stored layout is shown again in the same way as OnLayoutButtonClick, so the panel
        // opens with the current choice highlighted.
        optionsMenu.SetActive(false);
        ctrlLayoutMenu.SetActive(true);

        //Image art
        ctrLayoutImg0.enabled = false;
        ctrLayoutImg1.enabled = false;
        ctrLayoutImg2.enabled = false;
        ctrLayoutImg3.enabled = false;
        ctrLayoutImg4.enabled = false;
        ctrLayoutImg5.enabled = false;
        //Image preview
        ctrLayoutImgPreview0.enabled = false;
        ctrLayoutImgPreview1.enabled = false;
        ctrLayoutImgPreview2.enabled = false;
        ctrLayoutImgPreview3.enabled = false;
        ctrLayoutImgPreview4.enabled = false;
        ctrLayoutImgPreview5.enabled = false;

        switch (playerData.ctrLayout)
        {
            case 0:
                ctrLayoutImg0.enabled = true;
                ctrLayoutImgPreview0.enabled = true;
                break;
            case 1:
                ctrLayoutImg1.enabled = true;
                ctrLayoutImgPreview1.enabled = true;
                break;
            case 2:
                ctrLayoutImg2.enabled = true;
                ctrLayoutImgPreview2.enabled = true;
                break;
            case 3:
                ctrLayoutImg3.enabled = true;
                ctrLayoutImgPreview3.enabled = true;
                break;
            case 4:
                ctrLayoutImg4.enabled = true;
                ctrLayoutImgPreview4.enabled = true;
                break;
            case 5:
                ctrLayoutImg5.enabled = true;
                ctrLayoutImgPreview5.enabled = true;
                break;
        }
    }

    void OnApplicationQuit()
    {
        savePlayerData();
    }

    /// <summary>
    /// Unity passes false when the app loses focus, so this saves before it goes to the background.
    /// </summary>
    void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus)
        {
            savePlayerData();
        }
    }

    private void savePlayerData()
    {
        // Keys and types must match those read in loadPlayerData.
        PlayerPrefs.SetInt("ctrllayout", playerData.ctrLayout);
        PlayerPrefs.SetString("name", playerData.playerName);
        PlayerPrefs.SetFloat("ml", playerData.mileage);
        PlayerPrefs.SetFloat("musicVol", playerData.musicVol);
        PlayerPrefs.SetFloat("soundVol", playerData.soundVol);
        // PlayerPrefs has no bool type, so tilt is stored as 1 or 0.
        int i = playerData.tilt ? 1 : 0;
        PlayerPrefs.SetInt("tilt", i);
        PlayerPrefs.SetFloat("tiltsens", playerData.tiltSensitivity);
        PlayerPrefs.Save();
    }

    private void loadPlayerData()
    {
        // When a key is missing these defaults apply: layout 0, name Player, mileage 0, full
        // volumes, tilt off and sensitivity defaultSens.
        playerData.ctrLayout = PlayerPrefs.GetInt("ctrllayout", 0);
        playerData.playerName = PlayerPrefs.GetString("name", "Player");
        playerData.mileage = PlayerPrefs.GetFloat("ml", 0);
        playerData.musicVol = PlayerPrefs.GetFloat("musicVol", 1);
        playerData.soundVol = PlayerPrefs.GetFloat("soundVol", 1);
        int i = PlayerPrefs.GetInt("tilt", 0);
        // Any stored value other than 1 reads as tilt off.
        playerData.tilt = i == 1 ? true : false;
        playerData.tiltSensitivity = PlayerPrefs.GetFloat("tiltsens", defaultSens);
    }

    void Awake()
    {
        // Loading in Awake puts the settings in place before Start applies the volumes and shows
        // the mileage.
        loadPlayerData();
    }

    // Use this for initialization
    void Start()
    {

        welcomePanel.SetActive(true);
        titlePanel.SetActive(false);
        Admanager.Instance.BannerViewTopShow(false);
        setSoundVolumes();
        mileageText.text = string.Format("So far you have traveled {0:0.00} miles", playerData.mileage);
        // The title and main panels appear only after this one-second delay, and the sub-panels
        // are switched off at the same moment.
        StartCoroutine(WelcomePanel(1));

    }
    private IEnumerator WelcomePanel(float delay)
    {
        yield return new WaitForSeconds(delay);
        welcomePanel.SetActive(false);
        titlePanel.SetActive(true);
        mainMenu.SetActive(true);
        optionsMenu.SetActive(false);
        aboutMenu.SetActive(false);
        ctrlLayoutMenu.SetActive(false);
    }

    public void multiPlayerClick()
    {
        pingAudio.Play();
    }

    public void settingsClick()
    {
        pingAudio.Play();
        optionsName.text = playerData.playerName;
        sliderMusic.value = playerData.musicVol;
        sliderSound.value = playerData.soundVol;
        toogleTilt.isOn = playerData.tilt;
        // Reverses the mapping used when saving: 145 becomes (145 − 10) / 270 = 0.5.
        sliderSensitivity.value = (playerData.tiltSensitivity - minSens) / (maxSens - minSens);

        mainMenu.SetActive(false);
        optionsMenu.SetActive(true);
    }

    public void aboutClick()
    {
        pingAudio.Play();

        mainMenu.SetActive(false);
        aboutMenu.SetActive(true);
    }

    public void OnAboutOKClick()
    {
        pingAudio.Play();

        aboutMenu.SetActive(false);
        mainMenu.SetActive(true);
    }

    public void quitClick()
    {
        bgMusic.Stop();
        Application.Quit();
    }

    public void playClickAsync(int level)
    {
        
        pingAudio.Play();
        // Saved before the scene load starts, because the load replaces this menu.
        savePlayerData();
        loadingImage.SetActive(true);
        mainMenu.SetActive(false);
        StartCoroutine(LoadLevelWithBar(level));

    }

    IEnumerator LoadLevelWithBar(int level)
    {
        // The bar copies the load's progress once per frame until the operation reports done.
        async = SceneManager.LoadSceneAsync(level);
        while (!async.isDone)
        {
            loadingBar.value = async.progress;
            yield return null;
        }
    }
}
