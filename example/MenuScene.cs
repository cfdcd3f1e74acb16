/*
 * Builds scene 0's main menu in its editor state, with the Admanager and FBManager objects created
 * first, then the MainMenu component and its panels. Only the welcome panel starts active; the
 * title, main menu, options, about, control layout and loading panels start inactive for MainMenu
 * to show later. Every button is wired to a MainMenu method through Build's helpers. The options
 * panel comes from the same Build.Options helper as scene 1's. Menu is stored statically for Host,
 * and the menu music starts at once.
 */
using UnityEngine;
using static Example.Build;

namespace Example
{
    /// <summary>Scene 0: the main menu, as the editor sets it up.</summary>
    static class MenuScene
    {
        public static MainMenu Menu;

        public static void Create()
        {
            // Admanager first, so that its Start runs before MainMenu's.
            Obj("Admanager").AddComponent<Admanager>();
            Obj("FBManager").AddComponent<FBManager>();
            // The MainMenu component is made before its panels, so that the button lambdas below
            // can capture m.
            var m = Menu = Obj("MainMenu").AddComponent<MainMenu>();
            var canvas = Obj("Canvas");

            m.welcomePanel = Obj("WelcomePanel", canvas);
            Label("WelcomeText", m.welcomePanel, "Welcome");
            m.titlePanel = Obj("TitlePanel", canvas, false);
            m.mileageText = Label("MileageText", m.titlePanel);

            m.mainMenu = Obj("MainMenuPanel", canvas, false);
            // Play passes the constant 1 to playClickAsync.
            Btn("Play", m.mainMenu, () => m.playClickAsync(1));
            Btn("MultiPlayer", m.mainMenu, m.multiPlayerClick);
            Btn("Options", m.mainMenu, m.settingsClick);
            Btn("About", m.mainMenu, m.aboutClick);
            Btn("Quit", m.mainMenu, m.quitClick);
            m.ikona1 = Picture("Icon1", m.mainMenu);
            m.ikona2 = Picture("Icon2", m.mainMenu);
            m.ikona3 = Picture("Icon3", m.mainMenu);
            m.ikona4 = Picture("Icon4", m.mainMenu);
            // The four icons are pictures with an Animator added to each.
            foreach (var icon in new[] { m.ikona1, m.ikona2, m.ikona3, m.ikona4 }) icon.gameObject.AddComponent<Animator>();

            m.optionsMenu = Obj("OptionsPanel", canvas, false);
            (m.optionsName, m.sliderMusic, m.sliderSound, m.toogleTilt, m.sliderSensitivity) = Options(m.optionsMenu,
                m.OnMusicValueChanged, m.OnSoundValueChanged, m.OnTiltChange, m.OnSensitivityValueChanged, m.OnOptionsOKClick);
            // Only the menu's options panel gets an Advanced button.
            Btn("Advanced", m.optionsMenu, m.OnOptionsAdvancedClick);

            m.aboutMenu = Obj("AboutPanel", canvas, false);
            Label("AboutText", m.aboutMenu, "Roll the ball to the finish line before the time runs out.");
            Btn("AboutOK", m.aboutMenu, m.OnAboutOKClick);

            m.ctrlLayoutMenu = Obj("ControlLayoutPanel", canvas, false);
            for (int i = 0; i < 6; i++)
            {
                // A per-iteration copy, so Layout0 to Layout5 each pass their own index instead of
                // the loop's final value.
                int layout = i;
                Btn("Layout" + i, m.ctrlLayoutMenu, () => m.OnLayoutButtonClick(layout));
            }
            m.ctrLayoutImg0 = Picture("LayoutArt0", m.ctrlLayoutMenu);
            m.ctrLayoutImg1 = Picture("LayoutArt1", m.ctrlLayoutMenu);
            m.ctrLayoutImg2 = Picture("LayoutArt2", m.ctrlLayoutMenu);
            m.ctrLayoutImg3 = Picture("LayoutArt3", m.ctrlLayoutMenu);
            m.ctrLayoutImg4 = Picture("LayoutArt4", m.ctrlLayoutMenu);
            m.ctrLayoutImg5 = Picture("LayoutArt5", m.ctrlLayoutMenu);
            m.ctrLayoutImgPreview0 = Picture("LayoutPreview0", m.ctrlLayoutMenu);
            m.ctrLayoutImgPreview1 = Picture("LayoutPreview1", m.ctrlLayoutMenu);
            m.ctrLayoutImgPreview2 = Picture("LayoutPreview2", m.ctrlLayoutMenu);
            m.ctrLayoutImgPreview3 = Picture("LayoutPreview3", m.ctrlLayoutMenu);
            m.ctrLayoutImgPreview4 = Picture("LayoutPreview4", m.ctrlLayoutMenu);
            m.ctrLayoutImgPreview5 = Picture("LayoutPreview5", m.ctrlLayoutMenu);
            Btn("LayoutOK", m.ctrlLayoutMenu, m.OnCtrlLayoutOKClick);

            m.loadingImage = Obj("Loading", canvas, false);
            m.loadingBar = Slide("LoadingBar", m.loadingImage, null);

            // The Sounds container is not stored on MainMenu; only the three sources in it are.
            var sounds = Obj("Sounds");
            m.pingAudio = Sound("Ping", sounds, 0.3f);
            m.clickAudio = Sound("Click", sounds, 0.2f);
            m.bgMusic = Sound("MenuMusic", sounds, 600f, "Music");
            // set to play on awake in the editor
            m.bgMusic.Play();
        }
    }
}
