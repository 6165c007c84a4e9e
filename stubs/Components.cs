// Stand-in for the engine's built-in components and the phone bridge: not the engine, only the
// members src/ uses, each keeping the state that the scripts read back. No renderer, audio or physics
// world stands behind them.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public float pitch { get; set; } = 1f;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) ? (float)v : 0f;
    }

    public class AnimationState
    {
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        /// <summary>The clip's length in seconds, as the scene's art gives it.</summary>
        public float length { get; set; }
    }

    public class Animation : Behaviour
    {
        internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        public bool isPlaying { get; private set; }

        public AnimationState this[string name]
        {
            get
            {
                // A name with no state gets a new empty one here, unlike Unity, which returns null
                // for a clip the Animation does not have.
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
                return s;
            }
        }

        public bool Play()
        {
            // This stub always starts playing and returns true. Unity returns false when there is
            // no default clip to play.
            isPlaying = true;
            return true;
        }

        /// <summary>Each frame the clips run at their speed; played once, they stop past either end.</summary>
        internal void Advance(float deltaTime)
        {
            if (!isPlaying) return;
            foreach (AnimationState s in states.Values)
            {
                s.time += s.speed * deltaTime;
                if (s.time < 0 || s.time > s.length) isPlaying = false;
            }
        }
    }

    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionX = 2,
        FreezePositionY = 4,
        FreezePositionZ = 8,
        FreezePosition = 14,
        FreezeRotationX = 16,
        FreezeRotationY = 32,
        FreezeRotationZ = 64,
        FreezeRotation = 112,
        FreezeAll = 126,
    }

    /// <summary>Moves its object by velocity each frame; no gravity or collision world.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public bool useGravity { get; set; } = true;

        /// <summary>One 0.02 s step of the force on a mass of 1, along the body's own axes.</summary>
        public void AddRelativeForce(float x, float y, float z) =>
            velocity += transform.rotation * new Vector3(x, y, z) * 0.02f;
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }

    public class BoxCollider : Collider { }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }

    public class Material : Object
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        public bool enabled { get; set; } = true;

        /// <summary>A copy of the array: a change takes effect once it is assigned back.</summary>
        public Material[] materials
        {
            // Only the array is copied, and its elements are the same Material objects that were
            // assigned. Unity's materials getter gives the renderer its own material instances.
            get => (Material[])shared.Clone();
            set => shared = (Material[])value.Clone();
        }

        public Material material
        {
            get
            {
                if (shared.Length == 0) shared = new[] { new Material { name = name } };
                return shared[0];
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool enableEmission { get; set; } = true;
    }

    public class Canvas : Behaviour { }

    public class Camera : Behaviour { }

    public class Sprite : Object { }

    /// <summary>No renderer stands behind it: ReadPixels reads a blank (black) screen.</summary>
    public class Texture2D : Object
    {
        readonly byte[] rgba;
        public int width { get; }
        public int height { get; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            rgba = new byte[width * height * 4];
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = destY; y < Math.Min(height, destY + (int)source.height); y++)
                for (int x = destX; x < Math.Min(width, destX + (int)source.width); x++)
                {
                    int i = (y * width + x) * 4;
                    rgba[i] = rgba[i + 1] = rgba[i + 2] = 0;
                    rgba[i + 3] = 255;
                }
        }

        /// <summary>
        /// Empty in this stub. In Unity, Apply uploads the changed pixels to the GPU, and here no
        /// GPU copy exists.
        /// </summary>
        public void Apply() { }

        /// <summary>A real PNG file (8-bit RGBA) of the texture's pixels.</summary>
        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            using (var z = new ZLibStream(raw, CompressionLevel.Fastest, true))
                for (int y = height - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    z.Write(rgba, y * width * 4, width * 4);
                }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new byte[13];
            BigEndian(header, 0, width);
            BigEndian(header, 4, height);
            header[8] = 8;
            header[9] = 6;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            var buf = new byte[data.Length + 12];
            BigEndian(buf, 0, data.Length);
            for (int i = 0; i < 4; i++) buf[4 + i] = (byte)type[i];
            data.CopyTo(buf, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < data.Length + 8; i++)
            {
                crc ^= buf[i];
                for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
            }
            BigEndian(buf, data.Length + 8, (int)~crc);
            s.Write(buf);
        }
    }

    /// <summary>Stands for the phone's Java side: each call is written on the screen output, nothing else happens.</summary>
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            if (!(this is AndroidJavaClass)) Engine.Screen("android: new " + className + "(" + string.Join(", ", args) + ")");
        }

        AndroidJavaObject(string handle, bool returned) { className = handle; }

        public override string ToString() => className;

        T Answer<T>(string member, object[] args)
        {
            Engine.Screen("android: " + className + "." + member + (args == null ? "" : "(" + string.Join(", ", args) + ")"));
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + member, true);
            // A string result is the member's own name, and other value types get their default.
            // In Unity these calls return what the Java side answers.
            if (typeof(T) == typeof(string)) return (T)(object)member;
            return default;
        }

        public void Call(string methodName, params object[] args) => Answer<object>(methodName, args);
        public T Call<T>(string methodName, params object[] args) => Answer<T>(methodName, args);
        public T CallStatic<T>(string methodName, params object[] args) => Answer<T>(methodName, args);
        public T GetStatic<T>(string fieldName) => Answer<T>(fieldName, null);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
