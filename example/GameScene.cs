/*
 * Builds scene 1 in the state the editor would leave it: a Manager object and the objects and
 * components it points at. Those include sound sources, the level pack, level select, HUD, pause,
 * options, win and lost panels, track tiles, the player ball with its camera rig, the touch
 * controls, and templates kept under an inactive root. Every button is wired through Build's
 * helpers to a Manager callback, or by method name through SendMessage. Create is the only entry
 * point; Host.Start registers it as scene 1, and Host reads Manager, Ball and Control from the
 * static fields Create fills.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.Vehicles.Ball;
using static Example.Build;

namespace Example
{
    /// <summary>Scene 1: level packs, level selection and the game, as the editor sets it up.</summary>
    static class GameScene
    {
        /// <summary>
        /// Set on each run of Create and read by Host's properties; they hold the objects of the
        /// most recently built scene 1.
        /// </summary>
        public static Manager Manager;
        public static Ball Ball;
        public static BallUserControl Control;

        /// <summary>
        /// Gives one letter per track tile index, so the loop below must not run past its ten
        /// letters; for i = 0 it names "TrackR" and "TrackUnderR".
        /// </summary>
        const string TileLetters = "RGBAVSWJMI";

        public static void Create()
        {
            // A copy of each destroys itself when one came from scene 0.
            Obj("Admanager").AddComponent<Admanager>();
            Obj("FBManager").AddComponent<FBManager>();
            Obj("JupiterFacts").AddComponent<JupiterFacts>();
            // m and the static Manager get the same component, and it exists before any panel so
            // that the callbacks below can bind to its methods.
            var m = Manager = Obj("Manager").AddComponent<Manager>();
            // prefabs and templates live outside the running scene
            var prefabs = Obj("Prefabs", null, false);
            var canvas = Obj("Canvas");

            // Both containers are assigned before the Sound calls, since every clip source is
            // parented to one of them.
            m.sounds = Obj("Sounds");
            m.music = Obj("Music");
            m.audioMixer = new AudioMixer { name = "MasterMixer" };
            // Sound makes a silent mono clip of length × 44100 samples, so 0.3 s gives 13230
            // samples and tags the source "SoundFX".
            m.clang = Sound("Clang", m.sounds, 0.3f);
            m.disabled = Sound("Beep", m.sounds, 0.3f);
            m.newRecord = Sound("NewRecord", m.sounds, 1.5f);
            m.yeah = Sound("Yeah", m.sounds, 0.8f);
            m.woohoo = Sound("Woohoo", m.sounds, 0.8f);
            m.chimebar = Sound("Chimebar", m.sounds, 0.8f);
            m.metalImpact = Sound("MetalImpact", m.sounds, 0.5f);
            m.GameOverSFX = Sound("GameOver", m.sounds, 2f);
            m.levelLost = Sound("LevelLost", m.sounds, 3f);
            m.clickAudio = Sound("Click", m.sounds, 0.2f);
            // Music sources go under the Music object with the tag "Music" instead of "SoundFX";
            // 600 s gives 26,460,000 samples.
            m.levelPackMusic = Sound("LevelPackMusic", m.music, 600f, "Music");
            m.inGameMusic = Sound("InGameMusic", m.music, 600f, "Music");
            m.pauseMenuMusic = Sound("PauseMusic", m.music, 600f, "Music");

            m.skyboxes = new Material[6];
            for (int i = 0; i < 6; i++) m.skyboxes[i] = new Material("Skybox" + i);

            // level pack selection
            var lp = m.levelPackSelectionPanel = Obj("LevelPackPanel", canvas);
            m.levelPackTileText = Label("PackTitle", lp, "ARCADE", 40);
            m.lockedText = Label("LockedText", lp);
            m.textMileagePack = Label("PackMileage", lp);
            m.textNamePack = Label("PackPlayer", lp);
            // packs and packNames pair by index, so reordering one array without the other wires a
            // button to another pack's callback; index 0 makes a "Learn" button that calls
            // levelPackOnLearnClick.
            var packs = new UnityEngine.Events.UnityAction[] { m.levelPackOnLearnClick, m.levelPackOnArcadeClick, m.levelPackOnSpeedClick,
                m.levelPackOnThinkerClick, m.levelPackOnJunkClick, m.levelPackOnArcadeChallengeClick, m.levelPackOnSpeedChallengeClick, m.levelPackOnRandomClick };
            var packNames = new[] { "Learn", "Arcade", "Speed", "Peace", "Junk", "ArcadeChallenge", "SpeedChallenge", "Random" };
            m.levelPackButton = new Image[8];
            m.lvlCounter = new Text[8];
            m.starImages = new Image[8];
            for (int i = 0; i < 8; i++)
            {
                var b = Btn(packNames[i], lp, packs[i]);
                var flash = b.gameObject.AddComponent<LevelPackButtonFlash>();
                flash.image = b.GetComponent<Image>();
                // whatLevelPack is 1-based while the arrays are 0-based: button i = 0 gets "1" and
                // button i = 7 gets "8".
                flash.whatLevelPack = (i + 1).ToString();
                // levelPackButton holds the lock picture on the button, such as "LearnLock", and
                // not the Image that Btn put on the button itself.
                m.levelPackButton[i] = Picture(packNames[i] + "Lock", b.gameObject);
                m.lvlCounter[i] = Label(packNames[i] + "Done", b.gameObject);
                m.starImages[i] = Picture(packNames[i] + "Star", b.gameObject);
            }
            m.levelPackContinueButton = Btn("Continue", lp, m.levelPackOnStartClick);
            Btn("PackBack", lp, m.levelPackOnBackClick);
            Btn("MoreGames", lp, m.OnGeoClcik);
            m.rankGameObject = Obj("Rank", canvas);
            m.starImagesRank = new Image[8];
            for (int i = 0; i < 8; i++) m.starImagesRank[i] = Picture("RankStar" + (i + 1), m.rankGameObject);
            m.particles = Obj("Particles");

            // level selection
            var ls = m.levelSelectionPanel = Obj("LevelSelectPanel", canvas);
            m.levelSelectTileText = Label("LevelPackTitle", ls);
            m.levelSelectLevelNameText = Label("LevelName", ls);
            m.levelSelectInfoText = Label("LevelInfo", ls);
            m.textMileageLevel = Label("LevelMileage", ls);
            m.textNameLevel = Label("LevelPlayer", ls);
            // Thirty-six level buttons, Level1 to Level36, each with a number label and a "Done"
            // picture handed to its ButtonTextFlash.
            for (int i = 0; i < 36; i++)
            {
                // The loop variable i is shared by every iteration's lambda, so each button
                // captures its own copy; without it every button would see i's final value.
                int level = i + 1;
                var b = Btn("Level" + level, ls, () => m.levelSelectOnClick(level));
                b.tag = "LevelButton";
                Label("Label", b.gameObject, level.ToString());
                b.gameObject.AddComponent<ButtonTextFlash>().okImage = Picture("Done", b.gameObject);
            }
            m.StarImage = Obj("PackDoneStar", ls);
            Btn("Start", ls, m.levelSelectOnStartClick);
            Btn("LevelBack", ls, m.levelSelectOnBackClick);

            // the game
            var game = m.trailblazerGame = Obj("Game");
            m.Track = new GameObject[10];
            m.TrackNaopako = new GameObject[10];
            // Each index gets a solid tile with a collider and a "TrackUnder" tile made with solid
            // false, which has a renderer but no collider.
            for (int i = 0; i < 10; i++)
            {
                m.Track[i] = Tile("Track" + TileLetters[i], game, true);
                m.TrackNaopako[i] = Tile("TrackUnder" + TileLetters[i], game, false);
            }
            // The collider track has a MeshFilter and a MeshCollider but no renderer.
            m.ColliderTrack = Obj("ColliderTrack", game);
            m.ColliderTrack.AddComponent<tiles>();
            m.ColliderTrack.AddComponent<MeshFilter>();
            m.ColliderTrack.AddComponent<MeshCollider>();
            m.startBanner = Obj("StartBanner", game);
            m.startBanner.transform.position = new Vector3(0, 0, 14);
            m.finishBanner = Obj("FinishBanner", game);
            m.warpSpeedParticle = Add<ParticleSystem>("WarpSpeed", game);
            // Starts inactive.
            m.dimVatraParticle = Obj("SmokeAndFire", game, false);
            m.warpParticles = Obj("WarpParticles");
            // Unlike the other game objects, warpParticles sits at the scene root and not under
            // Game.
            m.warpParticles.AddComponent<FollowPlayer>();
            m.testObjekatZaGasenje = Obj("TestObject");

            // HUD
            var ui = m.gameUIPanel = Obj("GameUI", canvas);
            // Kept as a GameObject and given to the ball control as well, further down.
            m.pausebutton = Btn("Pause", ui, m.doPause).gameObject;
            Obj("FlashTexts", ui).tag = "kontejner";
            var player = m.player = Obj("Player", game);
            player.tag = "Player";
            player.transform.position = new Vector3(0, 1, 2);
            player.AddComponent<Rigidbody>();
            player.AddComponent<SphereCollider>();
            player.AddComponent<MeshRenderer>();
            // No Ball is added in this method, so ball is whatever GetComponent finds on the
            // player once BallUserControl is on it; these two lines must keep this order.
            var c = Control = player.AddComponent<BallUserControl>();
            var ball = Ball = player.GetComponent<Ball>();
            ball.m_MovePower = 30;
            ball.m_MaxAngularVelocity = 32;
            ball.m_JumpPower = 2;
            ball.m_Particle = Obj("Sparks", game);
            ball.m_Particle.AddComponent<ParticleSystem>();
            // Ten jump icons and ten heart icons, each an animated object with an Image under the
            // HUD.
            ball.skok = new GameObject[10];
            c.srca = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                ball.skok[i] = Animated("Jump" + (i + 1), ui);
                ball.skok[i].AddComponent<Image>();
                c.srca[i] = Animated("Heart" + (i + 1), ui);
                c.srca[i].AddComponent<Image>();
            }
            // Nine sources in a fixed order, all under the shared Sounds object with the default
            // "SoundFX" tag.
            ball.SFXSound = new[] { Sound("Rolling", m.sounds, 600f), Sound("Impact", m.sounds, 0.3f), Sound("JumpSound", m.sounds, 0.5f),
                Sound("Falling", m.sounds, 1.5f), Sound("Countdown", m.sounds, 2f), Sound("Whoosh", m.sounds, 1f), Sound("WinSound", m.sounds, 2f),
                Sound("TimeRunningOut", m.sounds, 10.7f), Sound("NoJumps", m.sounds, 0.3f) };
            c.infLivesPicture = Obj("InfiniteLives", ui);
            c.infJumpsPicture = Obj("InfiniteJumps", ui);
            c.speedMtrNeedle = Obj("SpeedNeedle", ui);
            c.blobShaderProjector = Obj("BlobShadow", game);
            c.fireworks = Obj("Fireworks", game, false);
            c.pausebutton = m.pausebutton;
            c.stopericaText = Label("Timer", ui);
            c.stopericaText.gameObject.AddComponent<Animator>();
            c.milesToGoText = Label("MilesToGo", ui);
            c.statText = Label("LevelStat", ui);
            c.statMileage = Label("Mileage", ui);
            c.speedtext = Label("Speed", ui);
            var rig = Obj("FreeLookCameraRig", game);
            // The rig follows the player's transform, and the camera sits 3 above and 7 behind the
            // rig in its local space.
            rig.AddComponent<FreeLookCam>().target = player.transform;
            var cam = Obj("MainCamera", rig);
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.transform.localPosition = new Vector3(0, 3, -7);
            m.freeLookCamera = rig;

            // on-screen controls
            m.MobileControl = Obj("MobileControl", ui);
            m.MobileControl.AddComponent<MobileControlRig>();
            m.LeftControl = Obj("LeftControl", m.MobileControl);
            m.LeftControl.AddComponent<TrebaLiNam>();
            m.RightControl = Obj("RightControl", m.MobileControl);
            m.RightControl.AddComponent<TrebaLiNam>();
            m.JumpControl = Obj("JumpControl", m.MobileControl);
            m.BrakeControl = Obj("BrakeControl", m.MobileControl);
            m.tiltInput = Obj("tiltInput", m.MobileControl);
            m.tiltInput.AddComponent<TiltInput>();
            m.tiltInput.AddComponent<TrebaLiNam>();

            // pause and options
            m.pausemenuPanel = Obj("PausePanel", canvas);
            // Resume and the HUD's Pause button call the same doPause.
            Btn("Resume", m.pausemenuPanel, m.doPause);
            Btn("PauseRestart", m.pausemenuPanel, m.onPauseRestartClick);
            Btn("PauseExit", m.pausemenuPanel, m.onPauseExitClick);
            Btn("PauseOptions", m.pausemenuPanel, m.onPauseOptionsClick);
            m.optionsMenu = Obj("OptionsPanel", canvas);
            (m.optionsName, m.sliderMusic, m.sliderSound, m.toogleTilt, m.sliderSensitivity) = Options(m.optionsMenu,
                m.OnMusicValueChanged, m.OnSoundValueChanged, m.OnTiltChange, m.OnSensitivityValueChanged, m.OnOptionsOKClick);

            // end of a level
            m.youWinPanel = Obj("WinPanel", canvas);
            m.youwonstatistictext = Label("WinStats", m.youWinPanel);
            m.newworldrecord = Label("WorldRecord", m.youWinPanel, "NEW WORLD RECORD");
            m.textFact = Label("Fact", m.youWinPanel);
            m.finalLevelReached = Obj("FinalLevel", m.youWinPanel);
            Label("FinalLevelText", m.finalLevelReached, "You have finished every level of this pack!");
            m.wonStarImage = Obj("FinalStar", m.youWinPanel);
            // These buttons reach their Manager methods by name through SendMessage, so each
            // string must match a method name exactly, including case.
            m.nextlevel = Send("NextLevel", m.youWinPanel, m, "youWinOnNextLevelClick");
            Send("WinRestart", m.youWinPanel, m, "youWinOnRestartLevelClick");
            Send("WinExit", m.youWinPanel, m, "youWinOnExitClick");
            m.FBButton = Btn("Share", m.youWinPanel, m.OnFaceBookShareClick).gameObject;
            // The notice starts inactive under the win panel.
            m.notifyPanel = Obj("Notice", m.youWinPanel, false);
            m.notifyPanel.AddComponent<Image>();
            m.notifyPanel.AddComponent<Animator>();
            Label("NoticeText", m.notifyPanel);
            m.youLostPanel = Obj("LostPanel", canvas);
            m.lostReason = Label("LostReason", m.youLostPanel);
            Btn("LostRestart", m.youLostPanel, m.youLostOnRestartLevelClick);
            Send("LostExit", m.youLostPanel, m, "youLostOnExitClick");
            m.rewardBUTTON = Btn("Reward", m.youLostPanel, m.OnAwardClick).gameObject;
            m.loadingImage = Obj("Loading", canvas, false);
            // A null callback makes Slide add no listener, so this bar only displays a value.
            m.loadingBar = Slide("LoadingBar", m.loadingImage, null);

            // prefabs: flash text, pickup effects, junk templates and the levels' add-ons
            var rt = Obj("FlashText", prefabs);
            rt.AddComponent<Text>().fontSize = 60;
            m.RT = rt.AddComponent<runningText>();
            m.extraJumpParticles = Obj("ExtraJumpEffect", prefabs);
            m.extraLifeParticles = Obj("ExtraLifeEffect", prefabs);
            m.extraTimeParticles = Obj("ExtraTimeEffect", prefabs);
            m.powerJumpParticles = Obj("PowerJumpEffect", prefabs);
            m.djubreSabloni = Obj("JunkTemplates", prefabs);
            foreach (var junk in new[] { "Rock", "SolarPanel", "Barrel" }) Add<BoxCollider>(junk, m.djubreSabloni);
            m.maxDjubreObjekata = 8;
            var container = m.pickupsContainer = Obj("Pickups");
            // PickupContainerManager.LoadAddOns looks for pack + "_" + level, so only pack 2 level
            // 1 and pack 6 level 1 find add-ons here; for any other level it activates nothing.
            container.AddComponent<PickupContainerManager>().addOns = new[] { AddOns("2_1", prefabs), AddOns("6_1", prefabs) };
        }

        /// <summary>
        /// Each tile gets its own empty material named after it and a MeshFilter with no mesh; only
        /// solid tiles get a MeshCollider.
        /// </summary>
        static GameObject Tile(string name, GameObject parent, bool solid)
        {
            var go = Obj(name, parent);
            go.AddComponent<tiles>();
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>().material = new Material(name);
            if (solid) go.AddComponent<MeshCollider>();
            return go;
        }

        /// <summary>A level's pickups and obstacles, along the middle of its track.</summary>
        static LevelAddOnsManager AddOns(string ime, GameObject parent)
        {
            var root = Obj("AddOns" + ime, parent);
            var addOns = root.AddComponent<LevelAddOnsManager>();
            // ime must keep the "PACK_LEVEL" form that LoadAddOns compares against, since the
            // prefab is found by an exact string match.
            addOns.ime = ime;
            // Pickups are spaced along z at 40, 60 and 80, ahead of the obstacles at 120, 160, 200
            // and 230.
            Pickup<ExtraJump>("ExtraJump", root, 40);
            Pickup<ExtraLife>("ExtraLife", root, 60);
            Pickup<ExtraTime>("ExtraTime", root, 80).timeToAdd = 5;
            var blocker = Obstacle<HittingRoadBlockerController>("RoadBlocker", root, -1, 1, 120);
            blocker.force = 3;
            blocker.maxMove = 4;
            // the block bounces between its base and 7 above it
            var blockBase = Obj("JumpingBlockBase", root);
            // The block's local position (3, 0, 160) is relative to this base, which puts it at
            // (3, 1, 160) under the add-ons root.
            blockBase.transform.localPosition = new Vector3(0, 1, 0);
            Obstacle<JumpingBlocksController>("JumpingBlock", blockBase, 3, 0, 160);
            var box = Obstacle<JumpingBoxController>("JumpingBox", root, 2, 2, 200);
            // Obstacle turns gravity off on every obstacle, so this line turns it back on for the
            // box and must come after that call.
            box.GetComponent<Rigidbody>().useGravity = true;
            var moving = Obj("MovingBox", root);
            moving.tag = "movingbox";
            moving.AddComponent<BoxCollider>();
            moving.AddComponent<Animator>();
            moving.AddComponent<MovingBoxAnimInitiator>();
            moving.transform.localPosition = new Vector3(0, 1, 230);
            return addOns;
        }

        /// <summary>
        /// A trigger box 4 wide, 2 high and 2 deep centred at (0, 1, z); the component T is added
        /// last and returned.
        /// </summary>
        static T Pickup<T>(string name, GameObject parent, float z) where T : Component
        {
            var go = Obj(name, parent);
            var box = go.AddComponent<BoxCollider>();
            box.isTrigger = true;
            box.size = new Vector3(4, 2, 2);
            go.transform.localPosition = new Vector3(0, 1, z);
            return go.AddComponent<T>();
        }

        /// <summary>
        /// Every obstacle gets a box collider, a Rigidbody with gravity off and a silent clip of
        /// 22050 samples at 44100 Hz, which is 0.5 s, before T is added and returned.
        /// </summary>
        static T Obstacle<T>(string name, GameObject parent, float x, float y, float z) where T : Component
        {
            var go = Obj(name, parent);
            go.transform.localPosition = new Vector3(x, y, z);
            go.AddComponent<BoxCollider>();
            go.AddComponent<Rigidbody>().useGravity = false;
            go.AddComponent<AudioSource>().clip = AudioClip.Create(name, 22050, 1, 44100, false);
            return go.AddComponent<T>();
        }
    }
}
