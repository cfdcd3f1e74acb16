// Stand-in for the engine's standard input assets (UnityStandardAssets.CrossPlatformInput): the
// input manager that on-screen controls write to and the scripts read, the tilt input and the
// mobile control rig.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly Dictionary<string, int> downFrames = new Dictionary<string, int>();

        public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0f; }
        public static void SetAxis(string name, float value) { axes[name] = value; }
        public static bool GetButton(string name) { return held.Contains(name); }

        /// <summary>True only in the frame of the press (the next frame when pressed between frames).</summary>
        public static bool GetButtonDown(string name) { return downFrames.TryGetValue(name, out int f) && f == Time.frameCount; }

        public static void SetButtonDown(string name)
        {
            if (held.Add(name)) downFrames[name] = Time.frameCount + 1;
        }

        public static void SetButtonUp(string name) { held.Remove(name); }

        internal static void Reset() { axes.Clear(); held.Clear(); downFrames.Clear(); }
    }

    /// <summary>While enabled, steers "Horizontal" by the device's tilt.</summary>
    public class TiltInput : MonoBehaviour
    {
        public float fullTiltAngle = 50f;

        void Update()
        {
            var a = Input.acceleration;
            float angle = Mathf.Atan2(a.x, -a.y) * Mathf.Rad2Deg;
            CrossPlatformInputManager.SetAxis("Horizontal", Mathf.Clamp(angle / fullTiltAngle, -1f, 1f));
        }

        void OnDisable() { CrossPlatformInputManager.SetAxis("Horizontal", 0f); }
    }

    /// <summary>Turns every child control on or off.</summary>
    public class MobileControlRig : MonoBehaviour
    {
        void EnableControlRig(bool enabled)
        {
            foreach (Transform t in transform) t.gameObject.SetActive(enabled);
        }
    }
}
