// Stand-in for the Unity engine (UnityEngine): renderers, materials, textures, meshes, text, audio and rigidbodies – plain holders of the values set on them; nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material current;
        bool ownsMaterial;

        /// <summary>Like Unity: reading gives this renderer its own copy of the material (once).</summary>
        public Material material
        {
            get
            {
                if (!ownsMaterial)
                {
                    current = (object)current == null ? new Material() : new Material(current);
                    ownsMaterial = true;
                }
                return current;
            }
            set { current = value; ownsMaterial = false; }
        }

        public Material sharedMaterial { get { return current; } }

        /// <summary>Size of a unit box scaled by the transform's lossy scale.</summary>
        public Bounds bounds
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Bounds(new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z)));
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object { }

    public class MeshFilter : Component
    {
        Mesh current;
        public Mesh mesh { get { return current ?? (current = new Mesh()); } set { current = value; } }
    }

    public class Texture : Object { }

    /// <summary>A blank placeholder image.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            foreach (var kv in source.colors) colors[kv.Key] = kv.Value;
            foreach (var kv in source.textures) textures[kv.Key] = kv.Value;
            foreach (var kv in source.textureScales) textureScales[kv.Key] = kv.Value;
        }

        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { set { SetTexture("_MainTex", value); } }

        public void SetColor(string propertyName, Color value) { colors[propertyName] = value; }
        /// <summary>An unset name gives (0,0,0,0).</summary>
        public Color GetColor(string propertyName) { Color c; return colors.TryGetValue(propertyName, out c) ? c : new Color(0, 0, 0, 0); }
        public void SetTexture(string propertyName, Texture value) { textures[propertyName] = value; }
        public void SetTextureScale(string propertyName, Vector2 scale) { textureScales[propertyName] = scale; }
    }

    public class Font : Object { }

    [RequireComponent(typeof(MeshRenderer))]
    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public Font font;
        public int fontSize;
        public TextAnchor anchor = TextAnchor.UpperLeft;
        public TextAlignment alignment = TextAlignment.Left;
    }

    /// <summary>Holds its settings; Play does nothing.</summary>
    public class AudioSource : Behaviour
    {
        public bool mute;
        public float volume = 1f, pitch = 1f;
        public void Play() { }
    }

    /// <summary>Holds velocities; forces change the velocity (force / mass over one frame); nothing moves.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1f;
        public void AddForce(Vector3 force) { velocity += force * (Time.deltaTime / mass); }
        public void AddTorque(Vector3 torque) { angularVelocity += torque * (Time.deltaTime / mass); }
    }

    /// <summary>As the engine's, colorAnimation hands out a copy: a change counts once the array is set back.</summary>
    public class ParticleAnimator : Component
    {
        Color[] colors = { Color.white, Color.white, Color.white, Color.white, Color.white };
        public Color[] colorAnimation { get { return (Color[])colors.Clone(); } set { colors = (Color[])value.Clone(); } }
    }
}
