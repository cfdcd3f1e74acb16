/*
 * Drives a rolling ball with a Rigidbody. Move, called from BallUserControl's FixedUpdate, adds
 * torque and force toward the desired direction. It jumps only when a short downward ray finds
 * ground, and it charges counted jumps against the jump icons in skok. A collision plays a sound
 * and the spark particles. Start reads the warp particle module from Manager.instanca, so Manager
 * must exist before this object starts. BallUserControl counts m_recover and m_blink down to make
 * the ball blink after a respawn.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.Vehicles.Ball
{ 

    public class Ball : MonoBehaviour
    {
        public float m_MovePower;
        public bool m_UseTorque;
        public float m_MaxAngularVelocity;
        public float m_JumpPower;
        [HideInInspector] public MeshRenderer m_MeshRenderer;
        public GameObject m_Particle;
        [HideInInspector] public Rigidbody m_Rigidbody;

        const float k_GroundRayLength = 1f;        //  the length of the ray to check if the ball is grounded.
        [HideInInspector] public int jumps;
        [HideInInspector] public bool jumpsMatter;
        public float RecoveryTime = 1.5f;
        public int BlinkRate = 10;

        /// <summary>
        /// Set when a counted jump starts. The jump is charged on the first later Move call in
        /// which no jump happens.
        /// </summary>
        private bool oduzimamoJump;
        public GameObject []skok;

        public AudioSource[] SFXSound;
        private ParticleSystem.MainModule warpSpeedMain;
        private ParticleSystem iskrice;


        [HideInInspector] public float m_recover;
        [HideInInspector] public int m_blink;


        private void SetAngularVelocity()
        {
            GetComponent<Rigidbody>().maxAngularVelocity = m_MaxAngularVelocity;
        }
        void OnCollisionEnter(Collision collision)
        {
            SFXSound[1].Play();
            m_Particle.SetActive(true);
            iskrice.Play();
            // Only colliders tagged movingbox add the metal impact sound.
            if (collision.collider.tag == "movingbox")
            {
                Manager.instanca.metalImpact.Play();              
            }
              
                
            
        }
        private void Awake()
        {
            m_Rigidbody = GetComponent<Rigidbody>();
            m_MeshRenderer = GetComponent<MeshRenderer>();
        }

        void Start()
        {
            SetAngularVelocity();

            m_recover = 0;
            m_blink = BlinkRate;
            iskrice = m_Particle.GetComponent<ParticleSystem>();
            warpSpeedMain = Manager.instanca.warpSpeedParticle.main;
            oduzimamoJump = false;

        }
        /// <summary>
        /// Callers use this to halt the ball at level start, at a respawn, at a win and at a loss.
        /// Switching isKinematic on and straight back off drops the body's motion, and trq then
        /// adds a fixed spin about x.
        /// </summary>
        public void stop(bool trq)
        {
            m_Rigidbody.isKinematic = true;
            m_Rigidbody.isKinematic = false;
            if (trq)
            {
                m_Rigidbody.AddTorque(new Vector3(200, 0, 0));
            }

        }
        public void Move(Vector3 moveDirection, bool jump, bool paused)
        {
            
            // Engine pitch rises with speed. At rest it is 0.2; at 24 m/s it is 0.2 + 0.8 = 1.0.
            SFXSound[0].pitch = (0.2f+m_Rigidbody.velocity.magnitude/30);
            warpSpeedMain.startSpeed = m_Rigidbody.velocity.magnitude;
            if (!paused)
            {
                // Below Manager.instanca.najnizatacka no steering force is applied, but a jump is
                // still tried.
                if (transform.position.y > Manager.instanca.najnizatacka)
                {
                    if (m_UseTorque)
                    {
                        // While the ball already moves toward negative z, input in that direction
                        // is dropped, so it cannot push the ball further backward.
                        if (m_Rigidbody.velocity.z < 0 && moveDirection.z < 0) { moveDirection.z = 0; }
                        // The torque axis (z, 0, -x) rolls the ball toward moveDirection. In
                        // torque mode, spin gets 0.9 of the power and the push a tenth. In the
                        // other mode, spin gets 1/20 and the push gets full power.
                        m_Rigidbody.AddTorque(new Vector3(moveDirection.z, 0, -moveDirection.x) * m_MovePower*0.9f);
                        m_Rigidbody.AddForce(moveDirection * m_MovePower/10);
                    }
                    else
                    {
                        if (m_Rigidbody.velocity.z < 0 && moveDirection.z < 0) { moveDirection.z = 0; }
                        m_Rigidbody.AddTorque(new Vector3(moveDirection.z, 0, -moveDirection.x) * m_MovePower/20);
                        m_Rigidbody.AddForce(moveDirection * m_MovePower);
                    }
                    
                }

                bool jumped = false;
                if (jump)
                {                    
                    // A jump needs ground within 1 unit straight below the ball's centre.
                    if (Physics.Raycast(transform.position, -Vector3.up, k_GroundRayLength))
                    {
                        jumped = true;
                        iskrice.Play();
                        m_Rigidbody.AddForce(Vector3.up * m_JumpPower, ForceMode.Impulse);

                        // A jump is counted only when the jump sound is not already playing, so
                        // impulses repeated while one sound plays cost nothing.
                        if (!SFXSound[2].isPlaying)
                        {
                            SFXSound[2].Play();
                        
                            if (jumpsMatter)
                            {                                
                                oduzimamoJump = true;
                            }
                        }
                    }
                }
                if (!jumped && oduzimamoJump)
                {
                    oduzimamoJump = false;
                    jumps--;
                    // Redraws ten icons, so skok needs at least ten entries. The first jumps
                    // entries stay lit: with 3 left, indices 0 to 2 show and 3 to 9 hide.
                    for (int u = 0; u < 10; u++)
                    {
                        if (u < jumps)
                        {
                            skok[u].SetActive(true);
                            skok[u].GetComponent<Animator>().SetTrigger("off");
                            skok[u].GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                        else
                        {
                            skok[u].SetActive(false);
                        }
                    }
                }
            }
            
        }
    }
}
