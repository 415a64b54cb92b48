// Stand-in for the Urho math types the app uses: vectors, colour, bounding box, a rotation from Euler angles in degrees, and Clamp.
using System;

namespace Urho
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    public struct IntVector2
    {
        public int X, Y;
    }

    public struct Quaternion
    {
        public float W, X, Y, Z;

        public Quaternion(float pitch, float yaw, float roll)
        {
            // Rotation about Z, then X, then Y, each angle in degrees.
            double x = pitch * Math.PI / 360, y = yaw * Math.PI / 360, z = roll * Math.PI / 360;
            double sx = Math.Sin(x), cx = Math.Cos(x), sy = Math.Sin(y), cy = Math.Cos(y), sz = Math.Sin(z), cz = Math.Cos(z);
            W = (float)(cy * cx * cz + sy * sx * sz);
            X = (float)(cy * sx * cz + sy * cx * sz);
            Y = (float)(sy * cx * cz - cy * sx * sz);
            Z = (float)(cy * cx * sz - sy * sx * cz);
        }
    }

    public struct Color
    {
        public float R, G, B, A;

        public Color(float r, float g, float b, float a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }
    }

    public struct BoundingBox
    {
        public Vector3 Min, Max;

        public BoundingBox(float min, float max)
        {
            Min = new Vector3(min, min, min);
            Max = new Vector3(max, max, max);
        }
    }

    public static class MathHelper
    {
        public static float Clamp(float value, float min, float max) => Math.Max(min, Math.Min(max, value));
    }
}
