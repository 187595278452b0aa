// Stand-in for the Unity engine (UnityEngine): assets (textures, clips, materials, fonts) and the
// built-in components the game's scripts use, each doing the plain part of its job.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum AnimationBlendMode { Blend, Additive }
    public enum WrapMode { Default, Once, Loop, PingPong, ClampForever }
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }
    public enum RenderingPath { UsePlayerSettings, VertexLit, Forward, DeferredLighting }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class Texture : Object
    {
        public int width, height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class AudioClip : Object { }
    public class Font : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Material(string name) { this.name = name; }
        /// <summary>
        /// Copies only the colour in this stub; Unity's CopyPropertiesFromMaterial copies every
        /// property of the other material.
        /// </summary>
        public void CopyPropertiesFromMaterial(Material other) => color = other.color;
    }

    /// <summary>Reports what it plays (Engine.Report), as a player would hear it.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, playOnAwake, mute;
        public float volume = 1, pitch = 1;
        public AudioRolloffMode rolloffMode;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; Engine.Report("music " + clip + (mute ? " (muted)" : "")); }
        public void Stop() { if (isPlaying) Engine.Report("music stopped " + clip); isPlaying = false; }
        public void PlayOneShot(AudioClip sound) => PlayOneShot(sound, 1);
        /// <summary>
        /// volumeScale is ignored in this stub, where Unity scales the clip's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip sound, float volumeScale) => Engine.Report("sound " + sound + (mute ? " (muted)" : ""));
    }

    public class AnimationState
    {
        public string name;
        public int layer;
        public AnimationBlendMode blendMode;
        public WrapMode wrapMode;
        public bool enabled;
        public float weight, normalizedTime;
    }

    /// <summary>Named clip states; Play and CrossFade make one the clip that plays.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public string playing { get; private set; }

        public void AddClip(string name) => states[name] = new AnimationState { name = name, weight = 1 };
        public IEnumerable<AnimationState> States => states.Values;
        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;
        public bool Play(string name) { if (!states.ContainsKey(name)) return false; playing = name; states[name].enabled = true; return true; }
        /// <summary>
        /// Switches at once in this stub, unlike Unity, whose CrossFade fades the named clip in and
        /// the others out over time.
        /// </summary>
        public void CrossFade(string name) => Play(name);
    }

    public class Animator : Behaviour
    {
        public bool playback { get; private set; }
        public void StartPlayback() => playback = true;
    }

    /// <summary>Moves its object by its velocity each FixedUpdate while not kinematic.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool isKinematic;

        public void AddForce(Vector3 force) { if (!isKinematic) velocity += force / Math.Max(mass, 1e-4f) * Time.fixedDeltaTime; }
        public void AddRelativeForce(Vector3 force) => AddForce(transform.rotation * force);
        /// <summary>
        /// An empty body in this stub; Unity wakes a sleeping body.
        /// </summary>
        public void WakeUp() { }
        internal void Move(float dt) { if (!isKinematic) transform.position += velocity * dt; }
    }

    /// <summary>Seen by a camera from the start; the host's "seen" command changes that, as a camera would.</summary>
    public class Renderer : Component
    {
        public Material[] materials = new Material[0];
        public bool enabled = true;
        public bool isVisible = true;
        public Vector3 size = new Vector3(2, 1.5f, 4);
        public Material material { get => materials.Length > 0 ? materials[0] : null; set { if (materials.Length == 0) materials = new Material[1]; materials[0] = value; } }
        public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale));
    }

    public class Camera : Behaviour
    {
        public float farClipPlane = 1000;
        public RenderingPath renderingPath;
    }

    public class GUIElement : Behaviour { }

    public class GUIText : GUIElement
    {
        public string text = "";
    }

    /// <summary>A legacy screen texture: its rectangle is the position (a fraction of the screen) plus pixelInset.</summary>
    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Rect pixelInset;
        public Color color = Color.white;

        public Rect ScreenRect()
        {
            var p = transform.position; var s = transform.localScale;
            float w = s.x * Screen.width, h = s.y * Screen.height;
            return new Rect(p.x * Screen.width - w / 2 + pixelInset.x, p.y * Screen.height - h / 2 + pixelInset.y, w + pixelInset.width, h + pixelInset.height);
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>A contact handed to OnCollision*: the other object.</summary>
    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public struct RaycastHit { public Vector3 point; public Transform transform; }

    /// <summary>The Android device's Java side: a plain stand-in that answers the device's ID.</summary>
    public class AndroidJavaObject
    {
        protected readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }
        /// <summary>
        /// Every call gives back a new object named after the method, whatever was asked, where
        /// Unity calls the Java method and returns its result.
        /// </summary>
        public T Call<T>(string method, params object[] args) => (T)(object)new AndroidJavaObject(method);
        public T GetStatic<T>(string field) => (T)(object)new AndroidJavaObject(field);
        public T CallStatic<T>(string method, params object[] args) => (T)(object)SystemInfo.deviceUniqueIdentifier;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
