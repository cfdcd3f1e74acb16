/*
 * Drives the game from text commands in place of a player. Start registers the two scene builders
 * and loads scene 0, and Run splits each line into a verb and up to two arguments and sends it to
 * Click, Set, Key, Press, Release, Tilt, Wait or Show. Controls are found by their object names,
 * which are the names the scene builders gave them. Each click, set or key advances one Engine
 * frame so its effect is applied before the next command. Failures print a message through Fail
 * and return false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace Example
{
    /// <summary>
    /// Plays the engine's part: registers the two scenes, loads scene 0, runs the frame loop and
    /// takes a player's clicks, keys, touches and tilt as commands.
    /// </summary>
    public static class Host
    {
        /// <summary>
        /// These forward to the static fields that the scene Create methods fill, so they stay null
        /// until that scene has been built.
        /// </summary>
        public static Manager Manager { get { return GameScene.Manager; } }
        public static UnityStandardAssets.Vehicles.Ball.Ball Ball { get { return GameScene.Ball; } }
        public static UnityStandardAssets.Vehicles.Ball.BallUserControl Control { get { return GameScene.Control; } }
        public static MainMenu Menu { get { return MenuScene.Menu; } }

        /// <summary>Starts the game afresh at scene 0.</summary>
        public static void Start()
        {
            Engine.Reset();
            Engine.AddScene(0, MenuScene.Create);
            Engine.AddScene(1, GameScene.Create);
            Engine.LoadScene(0);
        }

        /// <summary>Runs one command line; returns false when it is not understood.</summary>
        public static bool Run(string line)
        {
            // The split is limited to three parts, so the last argument keeps its spaces: "set
            // Name Ann Lee" types "Ann Lee" into Name. An empty line gives no parts and is
            // accepted as doing nothing.
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return true;
            string arg = parts.Length > 1 ? parts[1] : null;
            switch (parts[0])
            {
                case "click": Click(arg); return true;
                // With three parts this returns true even when Set fails, because Set has already
                // printed its own message and Program would otherwise also print "unknown
                // command".
                case "set": return parts.Length > 2 && (Set(arg, parts[2]) || true);
                case "key": Key(arg); return true;
                case "press": Press(arg); return true;
                case "release": Release(arg); return true;
                case "tilt": return parts.Length > 2 && Tilt(Number(arg), Number(parts[2]));
                case "wait": Wait(Number(arg)); return true;
                case "show": Console.Write(Show()); return true;
                case "quit": Application.Quit(); return true;
            }
            return false;
        }

        /// <summary>
        /// Invariant culture makes "0.5" parse the same on every machine locale; text that is not a
        /// number throws.
        /// </summary>
        static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

        static T Active<T>(string name) where T : Component
        {
            // Finds the first listed component whose object name matches; if two share a name,
            // only the first is ever reached.
            return UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().FirstOrDefault(c => c.name == name);
        }

        /// <summary>Presses the active, interactable button NAME; the press takes a frame.</summary>
        public static bool Click(string name)
        {
            var b = Active<Button>(name);
            if (b == null || !b.interactable || !b.enabled) return Fail("no button " + name + " to click");
            b.onClick.Invoke();
            Engine.Frame();
            return true;
        }

        /// <summary>Moves a slider, flips a toggle or types into an input field.</summary>
        public static bool Set(string name, string value)
        {
            var s = Active<Selectable>(name);
            if (s == null || !s.interactable) return Fail("no control " + name + " to set");
            if (s is Slider slider) slider.value = Number(value);
            else if (s is Toggle toggle) toggle.isOn = value == "on" || value == "true" || value == "1";
            else if (s is InputField field) field.text = value;
            else return Fail(name + " takes no value");
            Engine.Frame();
            return true;
        }

        /// <summary>Presses a key for one frame.</summary>
        public static void Key(string name)
        {
            Input.PressKey(name);
            Engine.Frame();
        }

        /// <summary>Touches an on-screen control while it is active; it is held until released.</summary>
        public static bool Press(string name) { return Touch(name, true); }

        public static bool Release(string name) { return Touch(name, false); }

        static bool Touch(string name, bool down)
        {
            var control = UnityEngine.Object.FindObjectsOfType(typeof(RectTransform)).Cast<RectTransform>().FirstOrDefault(t => t.name == name);
            // Only a press needs the control to be present; a release clears its axis or button
            // even when the control is gone.
            if (down && control == null) return Fail("no control " + name + " to touch");
            switch (name)
            {
                // Left and right share the Horizontal axis, so releasing LeftControl sets it to 0
                // even while RightControl is still held.
                case "LeftControl": CrossPlatformInputManager.SetAxis("Horizontal", down ? -1f : 0f); break;
                case "RightControl": CrossPlatformInputManager.SetAxis("Horizontal", down ? 1f : 0f); break;
                case "BrakeControl": CrossPlatformInputManager.SetAxis("Vertical", down ? -1f : 0f); break;
                case "JumpControl":
                    if (down) CrossPlatformInputManager.SetButtonDown("Jump"); else CrossPlatformInputManager.SetButtonUp("Jump");
                    break;
                default: return Fail(name + " is not a touch control");
            }
            return true;
        }

        /// <summary>Sets the device's acceleration.</summary>
        public static bool Tilt(float x, float y)
        {
            Input.acceleration = new Vector3(x, y, 0);
            return true;
        }

        /// <summary>Lets time pass, a frame each 0.02 s.</summary>
        public static void Wait(float seconds)
        {
            // The count is rounded: at 0.02 s a frame, "wait 1" runs 50 frames and "wait 0.005"
            // runs none. It stops early once a quit is requested.
            for (int i = (int)Math.Round(seconds / Engine.FrameTime); i > 0 && !Engine.QuitRequested; i--) Engine.Frame();
        }

        /// <summary>
        /// The screen: every active text with its object's name, every active button with the images
        /// on it, every active slider, toggle and input field with its value, and every other image.
        /// </summary>
        public static string Show()
        {
            var sb = new StringBuilder();
            foreach (Text t in UnityEngine.Object.FindObjectsOfType(typeof(Text)))
                if (t.enabled && t.transform.parent?.GetComponent<Button>() == null) sb.Append(t.name).Append(": ").Append(t.text.Replace("\n", " | ")).Append('\n');
            foreach (Button b in UnityEngine.Object.FindObjectsOfType(typeof(Button)))
            {
                // The label is the first enabled child Text that is not on the button's own
                // object.
                var label = b.GetComponentsInChildren<Text>().FirstOrDefault(t => t.enabled && t.gameObject != b.gameObject);
                sb.Append('[').Append(b.name).Append(label == null ? "" : " " + label.text);
                // The button's own Image, which Btn adds to every button, is skipped; only the
                // pictures on it are shown.
                foreach (var i in b.GetComponentsInChildren<Image>().Where(i => i.enabled && i.gameObject != b.gameObject)) sb.Append(" <").Append(i.name).Append('>');
                sb.Append(']').Append(b.interactable ? "" : " (disabled)").Append('\n');
            }
            foreach (Selectable s in UnityEngine.Object.FindObjectsOfType(typeof(Selectable)))
            {
                // Buttons are Selectables too, but they give a null value and are skipped, so they
                // are not listed twice.
                string value = s is Slider slider ? slider.value.ToString("0.00", CultureInfo.InvariantCulture)
                    : s is Toggle toggle ? (toggle.isOn ? "on" : "off") : (s as InputField)?.text;
                if (value != null) sb.Append('{').Append(s.name).Append(' ').Append(value).Append('}').Append(s.interactable ? "" : " (disabled)").Append('\n');
            }
            foreach (Image i in UnityEngine.Object.FindObjectsOfType(typeof(Image)))
                if (i.enabled && i.GetComponent<Button>() == null && i.transform.parent?.GetComponent<Button>() == null) sb.Append('<').Append(i.name).Append(">\n");
            return sb.ToString();
        }

        static bool Fail(string message)
        {
            Console.WriteLine(message);
            return false;
        }
    }
}
