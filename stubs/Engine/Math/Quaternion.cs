// Stand-in for UnityEngine.Quaternion (Unity engine): rotations with Unity's Euler order (Z, then X, then Y), FromToRotation and eulerAngles.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        public static Quaternion Euler(float x, float y, float z)
        {
            float hx = x * Mathf.Deg2Rad * 0.5f, hy = y * Mathf.Deg2Rad * 0.5f, hz = z * Mathf.Deg2Rad * 0.5f;
            Quaternion qx = new Quaternion((float)Math.Sin(hx), 0f, 0f, (float)Math.Cos(hx));
            Quaternion qy = new Quaternion(0f, (float)Math.Sin(hy), 0f, (float)Math.Cos(hy));
            Quaternion qz = new Quaternion(0f, 0f, (float)Math.Sin(hz), (float)Math.Cos(hz));
            return qy * qx * qz;
        }

        public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            Vector3 n = axis.normalized;
            float h = angle * Mathf.Deg2Rad * 0.5f, sin = (float)Math.Sin(h);
            return new Quaternion(n.x * sin, n.y * sin, n.z * sin, (float)Math.Cos(h));
        }

        public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        // Unity builds the rotation matrix of Moller and Hughes, then turns it into a quaternion.
        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            float fromMag = fromDirection.magnitude, toMag = toDirection.magnitude;
            if (fromMag < 1E-05f || toMag < 1E-05f) return identity;
            Vector3 from = fromDirection / fromMag, to = toDirection / toMag;
            float[,] m = new float[3, 3];
            Vector3 v = Vector3.Cross(from, to);
            float e = Vector3.Dot(from, to);
            if (Math.Abs(e) > 1f - 1E-06f)
            {
                Vector3 axis;
                if (Math.Abs(from.x) < Math.Abs(from.y))
                    axis = Math.Abs(from.x) < Math.Abs(from.z) ? new Vector3(1f, 0f, 0f) : new Vector3(0f, 0f, 1f);
                else
                    axis = Math.Abs(from.y) < Math.Abs(from.z) ? new Vector3(0f, 1f, 0f) : new Vector3(0f, 0f, 1f);
                float[] u = { axis.x - from.x, axis.y - from.y, axis.z - from.z };
                float[] w = { axis.x - to.x, axis.y - to.y, axis.z - to.z };
                float c1 = 2f / (u[0] * u[0] + u[1] * u[1] + u[2] * u[2]);
                float c2 = 2f / (w[0] * w[0] + w[1] * w[1] + w[2] * w[2]);
                float c3 = c1 * c2 * (u[0] * w[0] + u[1] * w[1] + u[2] * w[2]);
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                        m[i, j] = -c1 * u[i] * u[j] - c2 * w[i] * w[j] + c3 * w[i] * u[j];
                    m[i, i] += 1f;
                }
            }
            else
            {
                float h = 1f / (1f + e);
                float hvx = h * v.x, hvz = h * v.z, hvxy = hvx * v.y, hvxz = hvx * v.z, hvyz = hvz * v.y;
                m[0, 0] = e + hvx * v.x; m[0, 1] = hvxy - v.z; m[0, 2] = hvxz + v.y;
                m[1, 0] = hvxy + v.z; m[1, 1] = e + h * v.y * v.y; m[1, 2] = hvyz - v.x;
                m[2, 0] = hvxz - v.y; m[2, 1] = hvyz + v.x; m[2, 2] = e + hvz * v.z;
            }
            return FromMatrix(m);
        }

        static Quaternion FromMatrix(float[,] m)
        {
            float[] q = new float[3];
            float qw;
            float trace = m[0, 0] + m[1, 1] + m[2, 2];
            if (trace > 0f)
            {
                float root = (float)Math.Sqrt(trace + 1f);
                qw = 0.5f * root;
                root = 0.5f / root;
                q[0] = (m[2, 1] - m[1, 2]) * root;
                q[1] = (m[0, 2] - m[2, 0]) * root;
                q[2] = (m[1, 0] - m[0, 1]) * root;
            }
            else
            {
                int i = 0;
                if (m[1, 1] > m[0, 0]) i = 1;
                if (m[2, 2] > m[i, i]) i = 2;
                int j = (i + 1) % 3, k = (j + 1) % 3;
                float root = (float)Math.Sqrt(m[i, i] - m[j, j] - m[k, k] + 1f);
                q[i] = 0.5f * root;
                root = 0.5f / root;
                qw = (m[k, j] - m[j, k]) * root;
                q[j] = (m[j, i] + m[i, j]) * root;
                q[k] = (m[k, i] + m[i, k]) * root;
            }
            float len = (float)Math.Sqrt(q[0] * q[0] + q[1] * q[1] + q[2] * q[2] + qw * qw);
            return new Quaternion(q[0] / len, q[1] / len, q[2] / len, qw / len);
        }

        // Degrees in [0, 360), read from the rotation matrix in Unity's YXZ order.
        public Vector3 eulerAngles
        {
            get
            {
                float x2 = x * 2f, y2 = y * 2f, z2 = z * 2f;
                float xx = x * x2, yy = y * y2, zz = z * z2, xy = x * y2, xz = x * z2, yz = y * z2;
                float wx = w * x2, wy = w * y2, wz = w * z2;
                float m00 = 1f - (yy + zz), m01 = xy - wz, m02 = xz + wy;
                float m10 = xy + wz, m11 = 1f - (xx + zz), m12 = yz - wx, m22 = 1f - (xx + yy);
                float ex, ey, ez;
                if (m12 < 0.999f)
                {
                    if (m12 > -0.999f)
                    {
                        ex = (float)Math.Asin(-m12);
                        ey = (float)Math.Atan2(m02, m22);
                        ez = (float)Math.Atan2(m10, m11);
                    }
                    else
                    {
                        ex = (float)Math.PI * 0.5f;
                        ey = (float)Math.Atan2(m01, m00);
                        ez = 0f;
                    }
                }
                else
                {
                    ex = -(float)Math.PI * 0.5f;
                    ey = (float)Math.Atan2(-m01, m00);
                    ez = 0f;
                }
                return new Vector3(MakePositive(ex * Mathf.Rad2Deg), MakePositive(ey * Mathf.Rad2Deg), MakePositive(ez * Mathf.Rad2Deg));
            }
        }

        static float MakePositive(float degrees)
        {
            const float negativeFlip = -0.0001f * Mathf.Rad2Deg;
            if (degrees < negativeFlip) return degrees + 360f;
            if (degrees > 360f + negativeFlip) return degrees - 360f;
            return degrees + 0f;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 p)
        {
            float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
            float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2, xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
            float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
            return new Vector3(
                (1f - (yy + zz)) * p.x + (xy - wz) * p.y + (xz + wy) * p.z,
                (xy + wz) * p.x + (1f - (xx + zz)) * p.y + (yz - wx) * p.z,
                (xz - wy) * p.x + (yz + wx) * p.y + (1f - (xx + yy)) * p.z);
        }

        public static bool operator ==(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w > 0.999999f; }
        public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }

        /// <summary>
        /// Compares each component with float ==, so a quaternion that holds NaN never equals
        /// itself in this stub. Unity's Equals compares each component with float.Equals, which
        /// counts NaN as equal to NaN.
        /// </summary>
        public override bool Equals(object other) { return other is Quaternion q && x == q.x && y == q.y && z == q.z && w == q.w; }
        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w); }
    }
}
