// Stand-in for the game engine (UnityEngine): Quaternion value type (rotations; Euler angles in degrees).
using System;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        public Vector3 eulerAngles
        {
            get
            {
                double sinX = 2 * (w * x - y * z);
                sinX = Math.Max(-1, Math.Min(1, sinX));
                double ax = Math.Asin(sinX);
                double ay, az;
                if (Math.Abs(sinX) > 0.9999)
                {
                    ay = Math.Atan2(2 * (x * z - w * y), 1 - 2 * (y * y + z * z)) * -1;
                    az = 0;
                }
                else
                {
                    ay = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
                    az = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
                }
                return new Vector3(Norm(ax), Norm(ay), Norm(az));
            }
        }

        private static float Norm(double rad)
        {
            double deg = rad * 180 / Math.PI;
            deg %= 360;
            if (deg < 0)
            {
                deg += 360;
            }
            return (float)deg;
        }
    }
}
