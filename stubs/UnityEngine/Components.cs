// Stand-in for the Unity engine (not Unity's code): the built-in components, UI and audio types
// that the game's scripts use. They keep state and draw or play nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // Art is a blank placeholder that only has a name.
    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(string name) : base(name) { }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main => EngineHost.ActiveObjects().Where(g => g.tag == "MainCamera")
            .Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        // An orthographic view centred on the camera.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = 2 * orthographicSize / Screen.height;
            var c = transform.position;
            return new Vector3(c.x + (position.x - Screen.width / 2f) * unit, c.y + (position.y - Screen.height / 2f) * unit, c.z + position.z);
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Behaviour
    {
        Material own;

        public Material material => own ??= new Material();

        internal override Component CopyTo(GameObject owner)
        {
            var c = (Renderer)base.CopyTo(owner);
            c.own = null;
            return c;
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0;

        internal override Component CopyTo(GameObject owner)
        {
            var c = (Animator)base.CopyTo(owner);
            c.parameters = new Dictionary<string, object>(parameters);
            return c;
        }

        public override string ToString() => string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
    }

    public class Canvas : Behaviour
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public float gravityScale = 1;

        public void AddForce(Vector2 force) => velocity += force / mass * Time.fixedDeltaTime;
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    // The value stays within minValue..maxValue, also when they change.
    public class Slider : Behaviour
    {
        float current, min, max = 1;

        public float value { get => current; set => current = Mathf.Clamp(value, min, max); }
        public float minValue { get => min; set { min = value; this.value = current; } }
        public float maxValue { get => max; set { max = value; this.value = current; } }
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            values[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }
}
