// Plain stand-in for the Unity engine, written from this project's calls: vectors, time and
// random numbers.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public float sqrMagnitude
        {
            get { return x * x + y * y; }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
        }

        public static Vector2 operator -(Vector2 a)
        {
            return new Vector2(-a.x, -a.y);
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        // Steps at most maxDistanceDelta toward target, landing exactly on it.
        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            Vector2 way = target - current;
            float distance = (float)Math.Sqrt(way.sqrMagnitude);
            if (distance <= maxDistanceDelta)
                return target;
            return current + way * (maxDistanceDelta / distance);
        }

        public override string ToString()
        {
            // Drops trailing zeros, so 1.5 prints as "1.5"; Unity prints a fixed number of
            // decimals.
            return "(" + x.ToString("0.##", CultureInfo.InvariantCulture) + ", " + y.ToString("0.##", CultureInfo.InvariantCulture) + ")";
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public override string ToString()
        {
            // Prints only x and y, unlike Unity, which prints z as well.
            return ((Vector2)this).ToString();
        }
    }

    // No rotation is ever applied; it is only handed on.
    public struct Quaternion
    {
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    // One frame is one fixed step of 0.02 s; time counts from the start of the run.
    public static class Time
    {
        public static float time;
        /// <summary>
        /// Fixed at 0.02 s here. In Unity, deltaTime is the measured length of the last frame and
        /// changes from frame to frame.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float fixedDeltaTime = 0.02f;
    }

    public static class Random
    {
        static System.Random numbers = new System.Random();

        public static void InitState(int seed)
        {
            numbers = new System.Random(seed);
        }

        // max is excluded.
        public static int Range(int min, int max)
        {
            return numbers.Next(min, max);
        }
    }
}
