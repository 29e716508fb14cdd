// Stand-in for the Unity engine's built-in components and assets, kept as plain data: Animator
// (parameters and the current state of each layer, no clips), AudioSource (which clip plays),
// renderers, materials, textures, cameras, rigidbodies, colliders and cloth. Assets loaded
// from Resources are blank placeholders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>An animator controller: here only the default state of each layer (layer 0 first).</summary>
    public class RuntimeAnimatorController : Object { public string[] DefaultStates = new string[0]; }
    public class Avatar : Object { }
    public class AudioClip : Object { }
    public class Texture : Object { public int width = 1, height = 1; }
    public class Sprite : Object { }

    public class Texture2D : Texture
    {
        Color[] pixels = { Color.white };
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color c) { pixels[y * width + x] = c; }
        public Color GetPixel(int x, int y) { return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        /// <summary>
        /// Unity's Apply uploads changed pixels to the GPU; here SetPixel and the readers share one
        /// array, so a change is seen at once without it.
        /// </summary>
        public void Apply() { }
        public Color GetPixelBilinear(float u, float v)
        {
            float x = Mathf.Repeat(u, 1) * width - 0.5f, y = Mathf.Repeat(v, 1) * height - 0.5f;
            int x0 = Mathf.FloorToInt(x), y0 = Mathf.FloorToInt(y);
            float fx = x - x0, fy = y - y0;
            Color a = Color.Lerp(GetPixel(x0, y0), GetPixel(x0 + 1, y0), fx), b = Color.Lerp(GetPixel(x0, y0 + 1), GetPixel(x0 + 1, y0 + 1), fx);
            return Color.Lerp(a, b, fy);
        }
    }

    public class Material : Object
    {
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
        public Color color = Color.white;
        public Material() { }
        public Material(Material source) { name = source.name; color = source.color; Properties = new Dictionary<string, object>(source.Properties); }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public void SetTexture(string prop, Texture t) { Properties[prop] = t; }
        public Texture GetTexture(string prop) { return Properties.TryGetValue(prop, out object v) ? v as Texture : null; }
        public void SetFloat(string prop, float v) { Properties[prop] = v; }
        public float GetFloat(string prop) { return Properties.TryGetValue(prop, out object v) && v is float f ? f : 0; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
        /// <summary>
        /// Unity's getter gives the renderer its own copy of the shared material; here the stored
        /// one itself is returned, and copies are made only when the renderer is cloned.
        /// </summary>
        public Material material { get { return materials[0]; } set { materials[0] = value; } }
        internal override void OnCloned() { materials = materials.Select(m => m == null ? null : new Material(m)).ToArray(); }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }

    public struct ClothSkinningCoefficient
    {
        public float maxDistance;
        public float collisionSphereDistance;
    }

    /// <summary>Cloth on a skinned mesh: one coefficient for each vertex of its mesh.</summary>
    public class Cloth : Component
    {
        ClothSkinningCoefficient[] coeffs;
        public bool enabled = true;
        public float bendingStiffness, stretchingStiffness = 1;
        Mesh Mesh { get { return GetComponent<SkinnedMeshRenderer>()?.sharedMesh; } }
        /// <summary>
        /// No simulation runs: these are the mesh's own vertex positions, where Unity's Cloth gives
        /// the current simulated ones.
        /// </summary>
        public Vector3[] vertices { get { return Mesh == null ? new Vector3[0] : (Vector3[])Mesh.vertices.Clone(); } }
        public ClothSkinningCoefficient[] coefficients
        {
            get
            {
                if (coeffs == null || coeffs.Length != vertices.Length)
                    coeffs = Enumerable.Repeat(new ClothSkinningCoefficient { maxDistance = float.MaxValue }, vertices.Length).ToArray();
                return (ClothSkinningCoefficient[])coeffs.Clone();
            }
            set { coeffs = (ClothSkinningCoefficient[])value.Clone(); }
        }
        internal override void OnCloned() { coeffs = (ClothSkinningCoefficient[])coeffs?.Clone(); }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true once set, where Unity's turns false when a non-looping system has
        /// finished.
        /// </summary>
        public void Play() { isPlaying = true; }
    }

    public struct Keyframe
    {
        public float time, value;
        public Keyframe(float time, float value) { this.time = time; this.value = value; }
    }

    /// <summary>A curve through its keys, linear between them and flat outside; no keys gives 0.</summary>
    public class AnimationCurve
    {
        readonly Keyframe[] keys;
        public AnimationCurve(params Keyframe[] keys) { this.keys = keys.OrderBy(k => k.time).ToArray(); }
        public float Evaluate(float t)
        {
            if (keys.Length == 0) return 0;
            int i = Array.FindIndex(keys, k => k.time >= t);
            if (i < 0) return keys[keys.Length - 1].value;
            if (i == 0) return keys[0].value;
            Keyframe a = keys[i - 1], b = keys[i];
            // Straight lines between keys, where Unity's curves follow the keys' tangents, so
            // values between keys differ.
            return a.value + (b.value - a.value) * (t - a.time) / (b.time - a.time);
        }
    }

    public class Camera : Behaviour
    {
        public float nearClipPlane = 0.3f;
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32,
        FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
    }
    public class Rigidbody : Component
    {
        public bool isKinematic, useGravity = true, freezeRotation;
        public RigidbodyConstraints constraints;
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
    }
    public class CapsuleCollider : Collider { }
    public class BoxCollider : Collider { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool mute, loop;
        /// <summary>The clip last started on this source (Play or PlayOneShot).</summary>
        public AudioClip LastPlayed;
        public void Play() { LastPlayed = clip; }
        public void PlayOneShot(AudioClip c) { LastPlayed = c; }
        /// <summary>
        /// volumeScale is ignored; only the clip is recorded.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { LastPlayed = c; }
    }


    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) { return state == name || state != null && state.EndsWith("." + name); }
    }

    /// <summary>Parameters and the current state of each layer; Play moves a layer to a state. No clips.</summary>
    public class Animator : Behaviour
    {
        internal Dictionary<string, object> parameters = new Dictionary<string, object>();
        internal Dictionary<int, string> states = new Dictionary<int, string>();
        public RuntimeAnimatorController runtimeAnimatorController;
        public Avatar avatar;
        public float speed = 1;

        internal override void OnCloned()
        {
            parameters = new Dictionary<string, object>(parameters);
            states = new Dictionary<int, string>(states);
        }

        T Get<T>(string n) { return parameters.TryGetValue(n, out object v) && v is T t ? t : default(T); }
        public void SetBool(string n, bool v) { parameters[n] = v; }
        public bool GetBool(string n) { return Get<bool>(n); }
        public void SetFloat(string n, float v) { parameters[n] = v; }
        /// <summary>
        /// The value is set at once, where Unity moves it towards v over dampTime.
        /// </summary>
        public void SetFloat(string n, float v, float dampTime, float deltaTime) { parameters[n] = v; }
        public float GetFloat(string n) { return Get<float>(n); }
        public void SetInteger(string n, int v) { parameters[n] = v; }
        public int GetInteger(string n) { return Get<int>(n); }
        public IReadOnlyDictionary<string, object> Parameters { get { return parameters; } }

        string[] DefaultStates { get { return runtimeAnimatorController ? runtimeAnimatorController.DefaultStates : new string[0]; } }
        public void Play(string state) { Play(state, -1); }
        public void Play(string state, int layer)
        {
            // No layer given: the layer that holds the state (known here for the default states), else the base layer.
            if (layer < 0) layer = Math.Max(0, Array.IndexOf(DefaultStates, state));
            states[layer] = state;
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo { state = CurrentState(layer) };
        }
        public string CurrentState(int layer)
        {
            if (states.TryGetValue(layer, out string s)) return s;
            return layer < DefaultStates.Length ? DefaultStates[layer] : null;
        }
        /// <summary>Back to the default state, with no parameter set.</summary>
        public void Rebind() { parameters.Clear(); states.Clear(); }
        /// <summary>
        /// Layer weights and look-at calls do nothing here; in Unity they shape the pose.
        /// </summary>
        public void SetLayerWeight(int layer, float w) { }
        public void SetLookAtWeight(float w) { }
        public void SetLookAtWeight(float w, float body, float head, float eyes = 0, float clamp = 0.5f) { }
        /// <summary>
        /// The transform's position and rotation, where Unity gives the body's centre of mass.
        /// </summary>
        public Vector3 bodyPosition { get { return transform.position; } }
        public Quaternion bodyRotation { get { return transform.rotation; } }
        public void SetLookAtPosition(Vector3 p) { }
    }
}
