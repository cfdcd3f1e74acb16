/*
 * Runs one level for the ball. StartujIgru resets physics, counters, sounds and track markers from
 * Manager.instanca and starts the countdown. Update reads input, refreshes the HUD and checks for
 * a win, a time-out or a fall. FixedUpdate handles the respawn blink, the input freeze and the
 * camera speed, then passes the move to Ball.Move. A value of zero for lives or jumps means
 * unlimited, and a zero timer counts up instead of down. A fall below najnizatacka - 4 costs a
 * life and respawns the ball, or ends the level when the last life goes; crossing tojekraj while
 * above y -2 wins.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets.Vehicles.Ball {
	[RequireComponent(typeof (Ball))]
	public class BallUserControl : MonoBehaviour {

        public GameObject infLivesPicture;
        public GameObject infJumpsPicture;
        public GameObject[] srca;
        public GameObject speedMtrNeedle;
        public GameObject blobShaderProjector;
        public GameObject fireworks;
        public GameObject pausebutton;
        public Text stopericaText;
        public Text milesToGoText;
        public Text statText;
        public Text statMileage;
        public Text speedtext;
        private RectTransform needleRT;
        /// <summary>
        /// True while the stopwatch runs. Update sets it the first time the ball is seen with z
        /// between 11 and 18.
        /// </summary>
        private bool stopericaRadi;
        /// <summary>
        /// The z where the ball is held after a loss; FixedUpdate pins it there while GameOverState
        /// is true.
        /// </summary>
        private float zPozicijaOnIzgubljeno;


        private Ball ball;                          // Reference to the ball controller.
		private Vector3 move;                       // The world-relative desired move direction, calculated from the camForward and user input.
		private Transform cam;                     // A reference to the main camera in the scenes transform
		private Vector3 camForward;                    // The current forward direction of the camera
		private bool jump;                          // Whether the jump button is currently pressed

        private Vector3 initialPos;
        private Quaternion initialRotation;

        /// <summary>
        /// Seconds left during which input is frozen. The value -1 marks a freeze that lasts
        /// because the level has ended.
        /// </summary>
        private float pausetime = 0;
        /// <summary>
        /// Whether the halfway sound has already played this run.
        /// </summary>
        private bool polaputazvuk = false;
        /// <summary>
        /// z of the halfway sound: half the stretched track length, plus or minus up to 20 ×
        /// trackStretch.
        /// </summary>
        private float polaputadistanca;
        /// <summary>
        /// z from which the near-end sound repeats: 80 × trackStretch before the end of the
        /// stretched track.
        /// </summary>
        private float blizukraj;
        /// <summary>
        /// Finish z, 11 units before the end of the stretched track.
        /// </summary>
        private float tojekraj;
        private bool winner = false;
        private bool winnerCalled;
        private bool winnerRegistrujDoneCalled;
        private int lives = 0;
        private bool paused = false;
        /// <summary>
        /// Stopwatch seconds. It counts down when stopericaCountDown is set, otherwise it counts up
        /// from zero.
        /// </summary>
        private float stoperica = 0;
        private bool stopericaCountDown;
        private bool livesMatter = false;
        private float lastposition;
        private bool GameOverState = false;
        /// <summary>
        /// Camera speed last sent. Both this and camprevspd start at 6, so no message is sent until
        /// the speed actually changes.
        /// </summary>
        private int camspd = 6;
        private int camprevspd = 6;
        /// <summary>
        /// Miles from z 0 to the track end, minus a fixed 0.004349597. Update subtracts the ball's
        /// z, in miles, to get the distance still to go.
        /// </summary>
        private float mtgkonstanta;
        private Vector3 tempvector3;
        /// <summary>
        /// Speed in mph from the previous frame; the needle only turns by the difference from it.
        /// </summary>
        int prevspd = 0;
        int spd;
        double mtg;
        Vector3 tmp;
		Vector3 temp;


        /// <summary>
        /// Zero lives means unlimited: livesMatter becomes false and the infinity picture is shown.
        /// </summary>
        public void setLives(int l)
        {
            lives = l;
            if (lives == 0) { livesMatter = false; } else { livesMatter = true; }
               infLivesPicture.SetActive(!livesMatter);
        }
        /// <summary>
        /// Same rule for jumps. Ball reads jumps and jumpsMatter when charging a jump.
        /// </summary>
        public void setJumps(int j)
        {
            ball.jumps = j;
            if (ball.jumps == 0) { ball.jumpsMatter = false; } else { ball.jumpsMatter = true; }

            infJumpsPicture.SetActive(!ball.jumpsMatter);

        }
        /// <summary>
        /// A start value of zero makes the stopwatch count up; any other value counts down toward a
        /// time-out.
        /// </summary>
        public void setStoperica(float s)
        {           
           stoperica = s;
           if (s == 0) { stopericaCountDown = false; } else { stopericaCountDown = true; }
        }


        private void Awake()
		{
            paused = false;
            // Set up the reference.
            ball = GetComponent<Ball>();
            // Start pose kept for every restart. StartujIgru overwrites x on each run.
            initialPos = transform.position;
            initialRotation = transform.rotation;
            // get the transform of the main camera
            if (Camera.main != null)
			{
				cam = Camera.main.transform;
			}
			else
			{
				Debug.LogWarning(
					"Warning: no main camera found. Ball needs a Camera tagged \"MainCamera\", for camera-relative controls.");
			}

            needleRT = speedMtrNeedle.GetComponent<RectTransform>();

		}

        /// <summary>
        /// Prepares and starts a run. It copies the tuning values from Manager.instanca onto the
        /// Rigidbody and the Ball before anything else uses them.
        /// </summary>
        public void StartujIgru()
        {
                ball.m_Rigidbody.mass = Manager.instanca.d_mass;
                ball.m_Rigidbody.drag = Manager.instanca.d_drag;
                ball.m_Rigidbody.angularDrag= Manager.instanca.d_angularDrag;
                ball.m_MovePower = Manager.instanca.d_movePower;
                ball.m_UseTorque= Manager.instanca.d_useTorque;
                ball.m_MaxAngularVelocity= Manager.instanca.d_maxAngularVelocity;
                ball.m_JumpPower = Manager.instanca.d_jumpPower;

            stopericaRadi = false;
            
            // SendMessage also reaches Ball's private SetAngularVelocity, so the new maximum
            // angular velocity takes effect.
            SendMessage("SetAngularVelocity");

            GameOverState = true;
            Manager.instanca.freeLookCamera.SendMessage("camSpeed", 6);
            transform.rotation = initialRotation;
            // Spawn x is trackWidth / 2 - 6 with up to 0.8 of random offset; trackWidth 20 gives x
            // between 3.2 and 4.8.
            initialPos.x = Manager.instanca.trackWidth / 2 - 6 + Random.Range(-0.8f, 0.8f);
            transform.position = initialPos;
            lastposition = transform.position.z;
            jump = false;
            // The stored timer start is restored first, because a rewarded run raises it by 300.
            Manager.instanca.inicijalnaStoperica = Manager.instanca.originalInicijalnaStoperica;
            // Without the ad object, or without a granted reward, the level's own limits for
            // jumps, lives and time apply.
            if (Admanager.Instance == null || Admanager.Instance.reward == false) {
                setJumps(Manager.instanca.numberOfJumps);
                setLives(Manager.instanca.numberOfLives);
                setStoperica(Manager.instanca.inicijalnaStoperica);
            } else {
                //add reward
                setJumps(0);
                // A rewarded run gets unlimited jumps and lives (zero) and 300 extra seconds. The
                // flag is then cleared, so only this start gets the bonus.
                setLives(0);
                setStoperica(Manager.instanca.inicijalnaStoperica);
                ExtraTime(300);
                // The stored start time is raised by the same 300 seconds; the next StartujIgru
                // restores it from originalInicijalnaStoperica.
                Manager.instanca.inicijalnaStoperica = Manager.instanca.inicijalnaStoperica + 300;
                Admanager.Instance.reward = false;
            }

            SFXSound7Reset();
            ball.m_recover = 0;
            for (int u = 0; u < 10; u++)
            {
                srca[u].SetActive(false);
                if (livesMatter)
                {
                    if (u > 10 - lives)
                    {                        
                        srca[u].SetActive(true);
                    }
                }
            }
            // Jump icons fill from the left: the first ball.jumps icons show, and none show when
            // jumps are unlimited.
            for (int u = 0; u < 10; u++)
            {
                ball.skok[u].SetActive(false);
                if (ball.jumpsMatter)
                {
                    if (u < ball.jumps)
                    {
                        ball.skok[u].SetActive(true);
                    }
                }

            }
            fireworks.SetActive(false);
            winner = false;
            winnerCalled = false;
            winnerRegistrujDoneCalled = false;
            ball.stop(true);
            polaputazvuk = false;
            // trackLenght × trackStretch is the stretched track length along z; the three markers
            // here are measured along it.
            polaputadistanca = Manager.instanca.trackLenght * Manager.instanca.trackStretch / 2 + Random.Range(-20f * Manager.instanca.trackStretch, 20f * Manager.instanca.trackStretch);
            blizukraj = Manager.instanca.trackLenght * Manager.instanca.trackStretch - 80 * Manager.instanca.trackStretch;
            tojekraj = Manager.instanca.trackLenght * Manager.instanca.trackStretch - 11;
            Manager.instanca.pickupsContainer.GetComponent<PickupContainerManager>().LoadAddOns(Manager.instanca.levelpackselected, Manager.instanca.levelselected);
            ball.SFXSound[0].Play();
            Manager.instanca.warpParticles.SetActive(true);
            // Countdown texts appear at 0, 0.6, 1.1 and 1.6 seconds. Input stays frozen for the
            // length of sound 4 through pausetime.
            Manager.instanca.FlashText("3", 0);
            Manager.instanca.FlashText("2", 0.6f);
            Manager.instanca.FlashText("1", 1.1f);
            Manager.instanca.FlashText("GO", 1.6f);
            ball.SFXSound[4].Play();
            pausetime = ball.SFXSound[4].clip.length;
            GameOverState = false;
            ball.SFXSound[5].Play();
            statText.color = Manager.instanca.bojatekstaT;
            milesToGoText.color = Manager.instanca.bojatekstaG;
            statMileage.color = Manager.instanca.bojatekstaM;
            statText.text = Manager.instanca.levelPackTileText.text + " Level " + Manager.instanca.GetLevelSelected() + ". " + Manager.instanca.levelName + "\nBest time: " + Manager.instanca.bestTime;
            // 0.000621371 converts metres to miles. A stretched length of 1609.344 gives 1.0 -
            // 0.0043 ≈ 0.9957 miles to go at z 0.
            mtgkonstanta = Manager.instanca.trackLenght * Manager.instanca.trackStretch * 0.000621371f - 0.004349597f;
        }

        /// <summary>
        /// Rewinding the warning sound to 0 lets Update start it again, because that check only
        /// fires while its time is 0.
        /// </summary>
        private void SFXSound7Reset()
        {
            ball.SFXSound[7].time = 0;
        }

        /// <summary>
        /// Respawn after a fall when lives remain. It starts the blink timer, freezes input for 0.3
        /// s and turns on ColliderTrack until the blink ends. The ball is placed 12 units up and 30
        /// × trackStretch behind the point where it fell.
        /// </summary>
        public void RecoverFromLost()
        {
            jump = false;
            ball.m_recover = ball.RecoveryTime;
            pausetime = 0.3f;
            ball.stop(true);
            Manager.instanca.ColliderTrack.SetActive(true);
            Manager.instanca.freeLookCamera.SendMessage("camSpeed", 6);
            tempvector3 = new Vector3(Manager.instanca.trackWidth / 2 - 6 + Random.Range(-0.6f, 0.6f), 12, transform.position.z - 60 * Manager.instanca.trackStretch / 2);
            // A fall past the finish respawns the ball 60 × trackStretch before tojekraj instead.
            if (transform.position.z >= tojekraj)
            {
                tempvector3.z = tojekraj - 120 * Manager.instanca.trackStretch/2;
            }
            // Near the start the respawn z can drop below 0; it then falls back to the start z.
            if (tempvector3.z < 0)
            {
                tempvector3.z = initialPos.z;
            }
            transform.position = tempvector3;
            // lastposition is reset after every teleport, so the jump in position is not added to
            // mileage.
            lastposition = transform.position.z;           
        }


        private void Update()
		{
            // Converts m/s to mph with 2.237; 10 m/s shows 22.
            spd = (int)(ball.m_Rigidbody.velocity.magnitude*2.237);
            // The needle is turned by a delta of 0.75 degrees per mph gained or lost, so its angle
            // follows the running total from its starting rotation.
            needleRT.transform.Rotate(Vector3.forward * ((spd - prevspd) * 0.75f));
            prevspd = spd;
            stopericaText.text= string.Format("{0:00.00}", stoperica);
            mtg = mtgkonstanta - transform.position.z * 0.000621371f;
            milesToGoText.text = "To go: " + string.Format("{0:0.00}", mtg);
            statMileage.text = "Mileage: "+ string.Format("{0:0.00}", Manager.instanca.playerData.mileage);

            // The stopwatch starts only once, when the ball is seen with z between 11 and 18 and
            // the level is not over.
            if (!stopericaRadi && GameOverState == false)
            {
                if (ball.transform.position.z > 11) {
                    if (ball.transform.position.z < 18)
                    {
                        stopericaRadi = true;
                    }
                }
            }
            // The blob shadow is hidden while the ball is more than 10 units below zero.
            if(ball.transform.position.y < -10)
            {
                blobShaderProjector.SetActive(false);
            }
            else
            {
                blobShaderProjector.SetActive(true);
            }

            // The halfway sound plays once, and only if sound 5 is not already playing.
            if (!polaputazvuk)
            {
                if (ball.transform.position.z> polaputadistanca && !ball.SFXSound[5].isPlaying)
                {
                   ball.SFXSound[5].Play();
                    polaputazvuk = true;
                }
            } 
            // Near the end, sound 5 is started again whenever it stops, until the level is over.
            if (ball.transform.position.z> blizukraj && GameOverState == false && !ball.SFXSound[5].isPlaying)
            {
                ball.SFXSound[5].Play();
            }

            if (!winner) {
		        float h = CrossPlatformInputManager.GetAxis ("Horizontal");
                float v=0;
                v = CrossPlatformInputManager.GetAxis("Vertical");
                // With no vertical input the ball still drives forward at a value of 1; only a
                // nonzero axis replaces it.
                if (v == 0) { v = 1; }
                

                // read inputs
                if (ball.transform.position.z >= 6)
                {
                    // Jumps are read only from z 6 onward. With counted jumps and none left,
                    // pressing jump while on the ground plays the empty sound instead.
                    bool jmptemp = CrossPlatformInputManager.GetButton("Jump");
                        bool jmptemp2 = CrossPlatformInputManager.GetButtonDown("Jump");
                        if (!ball.jumpsMatter)
                        {
                            jump = jmptemp;
                           
                        }
                        else
                        {
                            if (ball.jumps > 0)
                            {
                                jump = jmptemp;
                                //oduzimati kad padne!
                            }else
                            {
                                //zvuk da nema skokova
                                if (ball.jumpsMatter && jmptemp2)
                                {
                                    if (Physics.Raycast(transform.position, -Vector3.up, 1f))
                                    {
                                        ball.SFXSound[8].Play();
                                    }
                                }
                            }
                        }
                }
                // calculate move direction to pass to character
                    // calculate camera relative direction to move:
                    camForward = Vector3.Scale(cam.forward, new Vector3(1, 0, 1)).normalized;
                    // Input becomes a world direction on the ground plane, relative to where the
                    // camera faces.
                    move = ((v * camForward) + (h * cam.right)).normalized;
                    // Mileage adds the absolute change in z each frame, converted to miles.
                    Manager.instanca.playerData.mileage = Manager.instanca.playerData.mileage + (Mathf.Abs(ball.transform.position.z - lastposition)) * 0.000621371f;
                    lastposition = ball.transform.position.z;

                    if (GameOverState == false)
                    {
                        // The finish counts only while the ball is above y -2, so a ball falling
                        // past the end does not win.
                        if (ball.transform.position.z > tojekraj)
                        {
                            if (ball.transform.position.y > -2)
                            {
                                winner = true;
                                ball.SFXSound[7].Stop();
                                ball.SFXSound[7].time = 0;
                                stopericaRadi = false;
                                ball.stop(false);
                                // -1 marks a lasting freeze: FixedUpdate treats it as paused, and
                                // its countdown never runs.
                                pausetime = -1;
                                Manager.instanca.freeLookCamera.SendMessage("camSpeed", 6); //Kamera je inace 35, pa smo promenili kad je stigao do kraja, kako bi se video breakanje lopte

                                transform.position = new Vector3(Manager.instanca.trackWidth / 2 - 6, 3, transform.position.z);
                                lastposition = transform.position.z;
                                Manager.instanca.FlashText("Winner", 0);
                                ball.SFXSound[6].Play();
                                ball.m_Rigidbody.AddForce(Vector3.up * ball.m_JumpPower * 20, ForceMode.Impulse);
                                if (!fireworks.Equals(null))
                                {
                                    fireworks.SetActive(true);
                                }
                                Manager.instanca.warpParticles.SetActive(false);
                                if (!pausebutton.Equals(null))
                                {
                                    pausebutton.SetActive(false);
                                }
                            }
                        }
                    }
                    // A time-out happens only in countdown mode. The sequence is the same as
                    // losing the last life, apart from the message sent.
                    if (stopericaCountDown && stoperica <= 0 && GameOverState == false)
                    {

                        Manager.instanca.freeLookCamera.SendMessage("camSpeed", 6); //Kamera je inace 35, pa smo promenili kad je stigao do kraja, kako bi se video breakanje lopte
                        stoperica = 0;
                        ball.SFXSound[7].Stop();
                        ball.SFXSound[7].time = 0;
                        stopericaRadi = false;
                        GameOverState = true;
                        ball.SFXSound[5].Stop();
                        ball.stop(false);
                        transform.position = new Vector3(Manager.instanca.trackWidth / 2 - 6, 3, transform.position.z);
                        pausetime = -1;
                        Manager.instanca.SendMessage("onIzgubljeno", "Sorry\n<size=28>Time's up. Level is lost. Please try again.</size>");
                        // The loss z is kept at -1 or more; FixedUpdate holds the ball there while
                        // GameOverState is true.
                        zPozicijaOnIzgubljeno = transform.position.z;
                        if (zPozicijaOnIzgubljeno < -1)
                        {
                            zPozicijaOnIzgubljeno = -1;
                        }
                        ball.m_Rigidbody.AddForce(Vector3.up * ball.m_JumpPower * 8, ForceMode.Impulse);

                    }


                            // There are two thresholds. At 2 below najnizatacka the fall sound
                            // plays if no menu is open and its time is 0. At 4 below, the ball
                            // loses a life or respawns.
                            if (ball.transform.position.y < (Manager.instanca.najnizatacka - 2))
                    {
                        if ((!Manager.instanca.pausemenuPanel.activeSelf) && (!Manager.instanca.optionsMenu.activeSelf) && ball.SFXSound[3].time == 0)
                        {
                            ball.SFXSound[3].Play();
                        }
                        // RecoverFromLost and the loss branch both move the ball back up, so each
                        // fall is handled only once.
                        if (ball.transform.position.y < (Manager.instanca.najnizatacka - 4))
                        {
                            if (livesMatter)
                            {
                                lives--;                               
                                for (int u = 0; u < 10; u++)
                                {
                                    srca[u].SetActive(false);
                                    if (livesMatter)
                                    {
                                        if (u > 10 - lives)
                                        {
                                            srca[u].SetActive(true);
                                        }
                                    }
                                }
                                // The last life is gone: this is the same end sequence as a
                                // time-out, with its own message.
                                if (lives == 0)
                                {
                                    Manager.instanca.freeLookCamera.SendMessage("camSpeed", 6);
                                    ball.SFXSound[7].Stop();
                                    ball.SFXSound[7].time = 0;
                                    stopericaRadi = false;
                                    GameOverState = true;
                                    ball.SFXSound[5].Stop();
                                    ball.stop(false);
                                    transform.position = new Vector3(Manager.instanca.trackWidth / 2 - 6, 3, transform.position.z);
                                    pausetime = -1;
                                    Manager.instanca.SendMessage("onIzgubljeno", "Sorry\n<size=28>You lost your last life. Please try again.</size>");
                                    zPozicijaOnIzgubljeno = transform.position.z;
                                    if (zPozicijaOnIzgubljeno < -1)
                                    {
                                        zPozicijaOnIzgubljeno = -1;
                                    }
                                    ball.m_Rigidbody.AddForce(Vector3.up * ball.m_JumpPower * 8, ForceMode.Impulse);
                                } else
                                {
                                    RecoverFromLost();
                                }
                            }
                            else
                            {
                                // With unlimited lives, every fall simply respawns the ball.
                                RecoverFromLost();
                            }
                        }
                    }
            }  //if(!winner)
            else
            {
                //Pobeda!
                if (!winnerRegistrujDoneCalled)
                {
                    // Runs once per win. The final stopwatch value goes to Manager before
                    // onPobedaRegistrujDone.
                    Manager.instanca.stopericaizigre = stoperica;
                    winnerRegistrujDoneCalled = true;
                    Manager.instanca.SendMessage("onPobedaRegistrujDone");
                }
                // The win panel opens once a third of the win sound's clip has played.
                if (!winnerCalled && (ball.SFXSound[6].time > ball.SFXSound[6].clip.length / 3))
                {
                    winnerCalled = true;                    
                    Manager.instanca.SendMessage("onPobeda");                    
                }
                // The win sound repeats after a random gap. Random.Range with ints excludes the
                // maximum, so the gap is 2, 3 or 4 seconds.
                if (!ball.SFXSound[6].isPlaying) {
                    ball.SFXSound[6].PlayDelayed(Random.Range(2, 5));
                }
                
                // Two slanted rays of 0.8 units test for ground below the ball. Whenever either
                // hits, the ball gets an upward kick, so it keeps bouncing after the win.
                if (Physics.Raycast(ball.m_Rigidbody.transform.position, new Vector3(0.2f, -1, 0f),0.8f) || Physics.Raycast(ball.m_Rigidbody.transform.position, new Vector3(-0.2f, -1, 0f),0.8f))
                {
                    ball.m_Rigidbody.AddForce(Vector3.up * ball.m_JumpPower * 4, ForceMode.Impulse);
                }
            }
            if (stopericaRadi)
            {
                // When counting down, the warning sound starts at 10.7 seconds left, skipped ahead
                // by how far below 10.7 the timer already is. At 10.5 it starts 0.2 s in, which
                // keeps the sound in step with the timer.
                if (stopericaCountDown) {
                    stoperica = stoperica - Time.deltaTime;
                    if (stoperica <= 10.7f  && ball.SFXSound [7].time == 0)
					{
                        ball.SFXSound[7].time = (10.7f - stoperica);
                        ball.SFXSound[7].Play();
                    }
                }
                else
                {
                    stoperica = stoperica + Time.deltaTime;                    
                }
            }
			// The blob shadow projector follows the ball, 1.7 units above it.
			tmp = ball.transform.position;
			tmp.y += 1.7f;
            blobShaderProjector.transform.position = tmp;
        }
		/// <summary>
		/// Adds seconds and rewinds the warning sound, so it starts again once the new total falls
		/// under 10.7.
		/// </summary>
		public void ExtraTime(float time){
            stoperica = stoperica + time;
            ball.SFXSound [7].Stop ();
            ball.SFXSound [7].time = 0;
		}

        /// <summary>
        /// Adds a life, up to 10, and redraws the hearts with their animations reset to off.
        /// </summary>
        public void ExtraLife()
        {
                    if (lives < 10)
                    {
                        lives++;
                    for (int u = 0; u < 10; u++)
                    {
                        srca[u].SetActive(false);
                        if (livesMatter)
                        {
                            if (u > 10 - lives)
                            {
                                  srca[u].SetActive(true);
                                srca[u].GetComponent<Animator>().SetTrigger("off");
                                srca[u].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                            }
                        }
                    }
                    // Index 11 - lives is the leftmost lit heart; with 10 lives it is index 1.
                    // Hearts are lit only when lives matter; with unlimited lives there is none.
                    if (livesMatter)
                        srca[11 - lives].GetComponent<Animator>().SetTrigger("life");
            }

        }
        /// <summary>
        /// Adds a jump, up to 10, and plays the life animation on the newest icon at index jumps -
        /// 1. With unlimited jumps the counter still rises, but no icon is shown.
        /// </summary>
        public void ExtraJump()
        {
            if (ball.jumps < 10)
            {
                ball.jumps++;
                for (int u = 0; u < 10; u++)
                {
                    ball.skok[u].SetActive(false);
                    if (ball.jumpsMatter)
                    {
                        if (u < ball.jumps)
                        {
                            ball.skok[u].SetActive(true);
                            ball.skok[u].GetComponent<Animator>().SetTrigger("off");
                            ball.skok[u].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                    }
                }
                ball.skok[ball.jumps - 1].GetComponent<Animator>().SetTrigger("life");
            }
        }

        private void FixedUpdate()
		{
            // After a loss the ball is held at the loss z and at least 0.5 units up, but it can
            // still move in x and rise.
            if (GameOverState) {
				temp = transform.position;
				if (temp.y < 0.5f) { temp.y = 0.5f; }
				temp.z = zPozicijaOnIzgubljeno;
				transform.position = temp;
                    }

            // -99999 means no recovery is running. A value of 0, as set at level start, takes the
            // else branch on the first step and turns ColliderTrack off. While recovery runs, the
            // mesh toggles every BlinkRate physics steps.
            if (ball.m_recover != -99999) {
				if (ball.m_recover > 0) {
					ball.m_recover = ball.m_recover - Time.deltaTime;
					ball.m_blink--;
					if (ball.m_blink == 0) {
						ball.m_blink = ball.BlinkRate;
						ball.m_MeshRenderer.enabled = !ball.m_MeshRenderer.enabled;
					}
				} else {
					ball.m_recover = -99999;
					ball.m_MeshRenderer.enabled = true;
                    Manager.instanca.ColliderTrack.SetActive(false);
				}
			} 
			// Input is frozen while pausetime is positive, and the camera then runs at speed 6.
			// Otherwise it runs at 35 during play and at 6 after a win or a loss.
			paused = pausetime > 0;
			if (paused)
			{
				pausetime = pausetime - Time.deltaTime;
				camspd = 6;
			}
			else
			{
				if (!GameOverState && !winner)
				{
					camspd = 35;
				}
				else
				{
					camspd = 6;
				}
			}
			// The camera is messaged only when its speed changes.
			if (camspd != camprevspd)
			{
				Manager.instanca.freeLookCamera.SendMessage("camSpeed", camspd);
				camprevspd = camspd;
			}
            // pausetime is -1 only after a win or a loss, so the camera branch above has already
            // chosen 6. Here the value still blocks input to Ball.Move.
            if(pausetime== -1)
            {
                paused = true;
            }   
			ball.m_Particle.transform.position = ball.transform.position;
            // Below y -10, Ball.Move is skipped entirely.
            if(ball.transform.position.y>-10)
            { 
                  ball.Move(move, jump, paused);
            }
			// jump is used up every physics step; Update sets it again from the button state.
			jump = false;
            
		}
	}
}
