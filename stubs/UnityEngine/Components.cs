// Plain stand-in for the Unity engine (not the engine itself): values, blank art and the components the game uses.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    // Art and sound are blank placeholders that carry only a name.
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Only prints the trigger, unlike Unity, where it sets an animator parameter that drives
        /// state changes.
        /// </summary>
        public void SetTrigger(string name) { Console.WriteLine("trigger " + gameObject.name + " " + name); }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Collision2D { }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Prints the clip name and ignores volumeScale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { Console.WriteLine("sound " + clip.name); }
    }
}
