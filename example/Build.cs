using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// What the engine's editor does when a scene is set up: objects, components and their
    /// Inspector values. Art is a blank placeholder: silent clips of a set length, empty materials.
    /// </summary>
    static class Build
    {
        public static GameObject Obj(string name, GameObject parent = null, bool active = true)
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent.transform);
            go.SetActive(active);
            return go;
        }

        public static T Add<T>(string name, GameObject parent = null) where T : Component
        {
            return Obj(name, parent).AddComponent<T>();
        }

        public static Text Label(string name, GameObject parent, string text = "", int fontSize = 14)
        {
            var t = Add<Text>(name, parent);
            t.text = text;
            t.fontSize = fontSize;
            return t;
        }

        public static Image Picture(string name, GameObject parent)
        {
            return Add<Image>(name, parent);
        }

        public static Button Btn(string name, GameObject parent, UnityAction onClick)
        {
            var b = Add<Button>(name, parent);
            b.gameObject.AddComponent<Image>();
            b.onClick.AddListener(onClick);
            return b;
        }

        /// <summary>A button wired to a method that is not public calls SendMessage on its object.</summary>
        public static Button Send(string name, GameObject parent, Component target, string method)
        {
            return Btn(name, parent, () => target.gameObject.SendMessage(method));
        }

        public static Slider Slide(string name, GameObject parent, UnityAction onChange)
        {
            var s = Add<Slider>(name, parent);
            if (onChange != null) s.onValueChanged.AddListener(v => onChange());
            return s;
        }

        public static Toggle Check(string name, GameObject parent, UnityAction onChange)
        {
            var t = Add<Toggle>(name, parent);
            t.onValueChanged.AddListener(v => onChange());
            return t;
        }

        /// <summary>
        /// The options panel of both scenes: name, volumes, tilt and the tilt's sensitivity, which is
        /// locked while the Tilt toggle is off (OnTiltChange unlocks it), and its OK button.
        /// </summary>
        public static (InputField name, Slider music, Slider sound, Toggle tilt, Slider sensitivity) Options(GameObject panel,
            UnityAction onMusic, UnityAction onSound, UnityAction onTilt, UnityAction onSensitivity, UnityAction onOK)
        {
            var options = (name: Add<InputField>("Name", panel), music: Slide("Music", panel, onMusic), sound: Slide("Sound", panel, onSound),
                tilt: Check("Tilt", panel, onTilt), sensitivity: Slide("Sensitivity", panel, onSensitivity));
            options.sensitivity.interactable = false;
            Btn("OptionsOK", panel, onOK);
            return options;
        }

        public static AudioSource Sound(string name, GameObject parent, float length, string tag = "SoundFX")
        {
            var s = Add<AudioSource>(name, parent);
            s.tag = tag;
            s.clip = AudioClip.Create(name, (int)(length * 44100), 1, 44100, false);
            return s;
        }

        public static GameObject Animated(string name, GameObject parent, bool active = true)
        {
            var go = Obj(name, parent, active);
            go.AddComponent<Animator>();
            return go;
        }

        public static T At<T>(T c, float x, float y, float z) where T : Component
        {
            c.transform.localPosition = new Vector3(x, y, z);
            return c;
        }
    }
}
