// Stand-in for Unity's engine (UnityEngine), which is not rebuilt: its value types, with only what src/ uses.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right
        {
            get { return new Vector3(1, 0, 0); }
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    // rotation is not simulated
    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    /// <summary>
    /// No fields, unlike Unity's Vector2 with x and y.
    /// </summary>
    public struct Vector2
    {
    }

    public struct Color
    {
    }
}
