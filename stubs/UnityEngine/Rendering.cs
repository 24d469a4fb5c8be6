// Stand-in for the Unity engine's rendering, particles, physics and image types, written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum MotionVectorGenerationMode { Camera, Object, ForceNoMotion }
    public enum LineAlignment { View, TransformZ }

    public partial class Material : Object
    {
        public Color color = Color.white;
        internal Dictionary<string, float> floats = new Dictionary<string, float>();
        internal HashSet<string> keywords = new HashSet<string>();

        public Material() { }
        /// <summary>A new material with the source's name, colour, values and keywords.</summary>
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            floats = new Dictionary<string, float>(source.floats);
            keywords = new HashSet<string>(source.keywords);
        }

        public void SetFloat(string property, float value) { floats[property] = value; }
        public void DisableKeyword(string keyword) { keywords.Remove(keyword); }
    }

    /// <summary>
    /// The first read of material(s) gives the renderer its own copies of the shared materials; later reads
    /// return those. Setting replaces them.
    /// </summary>
    public partial class Renderer : Component
    {
        public bool enabled = true;
        public bool receiveShadows = true;
        public bool allowOcclusionWhenDynamic = true;
        public MotionVectorGenerationMode motionVectorGenerationMode;
        public int rendererPriority;
        public Material[] m_Materials = new Material[0];
        [NonSerialized] private bool m_Own;

        public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])value.Clone(); m_Own = false; } }
        public Material sharedMaterial { get { return m_Materials.FirstOrDefault(); } set { sharedMaterials = new[] { value }; } }
        public Material[] materials
        {
            get
            {
                // The copies keep the source's name, whereas Unity names each instance by
                // appending " (Instance)".
                if (!m_Own) m_Materials = m_Materials.Select(m => m == null ? null : new Material(m)).ToArray();
                m_Own = true;
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = (Material[])value.Clone(); m_Own = true; }
        }
        public Material material
        {
            get
            {
                if (m_Materials.Length == 0) materials = new[] { new Material() };
                return materials[0];
            }
            set
            {
                var all = m_Materials.Length == 0 ? new Material[1] : materials;
                all[0] = value;
                materials = all;
            }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class ParticleSystemRenderer : Renderer { }
    public class TrailRenderer : Renderer
    {
        public float time = 5f, startWidth = 1f, endWidth = 1f, minVertexDistance = 0.1f, shadowBias;
        public Color startColor = Color.white, endColor = Color.white;
        public bool autodestruct, emitting = true;
        public LineAlignment alignment;
    }

    public class ParticleSystem : Component
    {
        public bool loop = true;
        public Color startColor = Color.white;
        public float time;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f, drag, angularDrag = 0.05f;
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
    }

    public class ConfigurableJoint : Component
    {
        public Rigidbody connectedBody;
    }

    public class Collision
    {
        public Rigidbody rigidbody;
        public Transform transform { get { return rigidbody ? rigidbody.transform : null; } }
    }

    public partial class Texture2D : Object
    {
        public int width, height;
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        /// <summary>Takes the size from a PNG's header; false, and no change, for anything else.</summary>
        public bool LoadImage(byte[] data)
        {
            byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
            // Unity's LoadImage also reads JPG data and loads the pixels, while here only the size
            // in a PNG header is read.
            if (data == null || data.Length < 24 || !data.Take(8).SequenceEqual(signature)) return false;
            width = BigEndian(data, 16);
            height = BigEndian(data, 20);
            return true;
        }
        static int BigEndian(byte[] d, int i) { return d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]; }
    }

    public partial class Sprite : Object
    {
        public Rect rect { get; private set; }
        /// <summary>The pivot in pixels from the rect's corner.</summary>
        public Vector2 pivot { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { rect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height) };
        }
    }
}

namespace HighlightingSystem
{
    public class Highlighter : UnityEngine.MonoBehaviour { }
}
