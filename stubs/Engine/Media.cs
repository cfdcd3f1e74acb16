// Stand-in for the game engine's (Unity's) sound, drawing and animation parts. Nothing is drawn or
// heard: these keep the values the scripts set, and sound keeps its play time and length.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A silent placeholder with a length.</summary>
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public float time;
        bool playing, paused;
        float delay = -1f;

        public bool isPlaying { get { return playing && !paused; } }

        public void Play()
        {
            if (playing) time = 0;
            playing = true; paused = false; delay = -1f;
        }

        public void PlayDelayed(float seconds) { Stop(); delay = seconds; }

        public void Stop() { playing = false; paused = false; delay = -1f; time = 0; }

        public void Pause() { if (playing) paused = true; }

        public void UnPause() { paused = false; }

        /// <summary>Play time runs with scaled time; at the clip's end it stops and goes back to 0.</summary>
        internal static void Tick(float dt)
        {
            // Play time here follows scaled frame time and ignores pitch, a clip never loops, and
            // disabled sources keep playing; in Unity playback runs in real time at the pitch's
            // rate, and disabling the source stops it.
            foreach (var s in Engine.components.OfType<AudioSource>().Where(a => !a.destroyed).ToList())
            {
                if (s.delay >= 0 && (s.delay -= dt) < 0) s.Play();
                else if (s.isPlaying)
                {
                    s.time += dt;
                    if (s.clip == null || s.time >= s.clip.length) s.Stop();
                }
            }
        }
    }

    public class Material : Object
    {
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Material(string name) { this.name = name; }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
    }

    public class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public Bounds bounds { get; private set; }

        /// <summary>Setting the vertices works out the bounds, as the engine does.</summary>
        public Vector3[] vertices
        {
            get { return m_Vertices; }
            set
            {
                m_Vertices = value;
                if (value.Length == 0) { bounds = new Bounds(); return; }
                var min = new Vector3(value.Min(v => v.x), value.Min(v => v.y), value.Min(v => v.z));
                var max = new Vector3(value.Max(v => v.x), value.Max(v => v.y), value.Max(v => v.z));
                bounds = new Bounds((min + max) * 0.5f, max - min);
            }
        }
    }

    public class MeshFilter : Component
    {
        /// <summary>
        /// This is a plain field in the stub; Unity's mesh getter hands back a copy when the mesh
        /// is shared, and Unity's Renderer.material likewise gives an instance.
        /// </summary>
        public Mesh mesh;
    }

    public class Renderer : Behaviour
    {
        public Material material;
    }

    public class MeshRenderer : Renderer { }

    public class Camera : Behaviour
    {
        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Engine.components.OfType<Camera>().FirstOrDefault(c => !c.destroyed && c.m_Enabled && c.gameObject.activeInHierarchy && c.tag == "MainCamera"); }
        }
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        internal readonly HashSet<string> triggers = new HashSet<string>();
        public void SetTrigger(string name) { triggers.Add(name); }
        public void ResetTrigger(string name) { triggers.Remove(name); }
    }

    public class ParticleSystem : Component
    {
        float m_StartSpeed = 5f;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }

        public MainModule main { get { return new MainModule(this); } }

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float startSpeed { get { return system.m_StartSpeed; } set { system.m_StartSpeed = value; } }
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        /// <summary>
        /// Any name is accepted here; Unity returns false for a name that is not an exposed
        /// parameter.
        /// </summary>
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
    }
}
