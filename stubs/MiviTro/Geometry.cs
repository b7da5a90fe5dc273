// Stands in for the MiviTro CAD engine: geometry (points, boxes, matrices, vertex lists).
// Matrices follow the row-vector convention: p' = p * M, and a * b means "apply a, then b".
// Each Xxx Matrix method appends its operation after the ones already in the matrix.
using System;
using System.Collections;
using System.Collections.Generic;

namespace MiviTro.Geometry
{
    /// <summary>A point (or offset) in drawing units.</summary>
    public class gPoint
    {
        public double x;
        public double y;
        public double z;

        public gPoint() { }
        public gPoint(double x, double y) { this.x = x; this.y = y; }
        internal gPoint(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        internal gPoint(gPoint p) { x = p.x; y = p.y; z = p.z; }

        public static gPoint operator +(gPoint a, gPoint b) => new gPoint(a.x + b.x, a.y + b.y, a.z + b.z);
        public static gPoint operator -(gPoint a, gPoint b) => new gPoint(a.x - b.x, a.y - b.y, a.z - b.z);
        public static gPoint operator *(gPoint a, double f) => new gPoint(a.x * f, a.y * f, a.z * f);

        internal double Distance2D(gPoint p) => Math.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y));

        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1}", x, y);
    }

    /// <summary>A direction.</summary>
    public class Vector
    {
        public double x, y, z;
        internal Vector(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public bool Is001() => Globals.AreEqual(x, 0, Globals.DefaultLinearEquality) && Globals.AreEqual(y, 0, Globals.DefaultLinearEquality) && z > 0;
    }

    public static class Globals
    {
        public const double DefaultLinearEquality = 1e-9;
        public static bool AreEqual(double a, double b, double tolerance) => Math.Abs(a - b) <= tolerance;
        public static bool AreEqualAngle(double a, double b)
        {
            double d = Math.IEEERemainder(a - b, 2 * Math.PI);
            return Math.Abs(d) <= 1e-9;
        }
    }

    /// <summary>An axis-aligned box; empty while Min is greater than Max.</summary>
    public class Box
    {
        private gPoint min = new gPoint(double.MaxValue, double.MaxValue);
        private gPoint max = new gPoint(double.MinValue, double.MinValue);

        internal Box() { }
        public Box(gPoint p1, gPoint p2) { AddPoint(p1); AddPoint(p2); }
        public Box(Box b) { if (b != null && !b.IsEmpty) { min = new gPoint(b.min); max = new gPoint(b.max); } }

        public bool IsEmpty => min.x > max.x || min.y > max.y;
        public gPoint Min => min;
        public gPoint Max => max;
        public double Left => min.x;
        public double Bottom => min.y;
        public double Right => max.x;
        public double Top => max.y;
        public double Width => IsEmpty ? 0 : max.x - min.x;
        public double Height => IsEmpty ? 0 : max.y - min.y;
        public gPoint MidPoint => new gPoint((min.x + max.x) / 2, (min.y + max.y) / 2);
        public gPoint UpperLeft => new gPoint(min.x, max.y);

        internal void AddPoint(gPoint p)
        {
            if (p == null) return;
            min = new gPoint(Math.Min(min.x, p.x), Math.Min(min.y, p.y));
            max = new gPoint(Math.Max(max.x, p.x), Math.Max(max.y, p.y));
        }

        internal void AddBox(Box b)
        {
            if (b == null || b.IsEmpty) return;
            AddPoint(b.min); AddPoint(b.max);
        }

        /// <summary>Grows the box by d on every side.</summary>
        public void AddWidth(double d)
        {
            if (IsEmpty) return;
            min = new gPoint(min.x - d, min.y - d);
            max = new gPoint(max.x + d, max.y + d);
        }

        public bool Contains(gPoint p) => !IsEmpty && p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;

        public void TransformBy(Matrix m)
        {
            if (IsEmpty || m == null) return;
            var corners = new[] { new gPoint(min.x, min.y), new gPoint(max.x, min.y), new gPoint(max.x, max.y), new gPoint(min.x, max.y) };
            min = new gPoint(double.MaxValue, double.MaxValue);
            max = new gPoint(double.MinValue, double.MinValue);
            foreach (var c in corners) AddPoint(m.Transform(c));
        }
    }

    /// <summary>Scale factors of a matrix.</summary>
    public class MatrixProperties
    {
        public gPoint Scales { get; internal set; }
    }

    /// <summary>A 3D affine transformation (row vectors).</summary>
    public class Matrix
    {
        // a[row, col]; rows 0..2 linear part, row 3 translation
        internal double[,] a = new double[4, 4] { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };

        public Matrix() { }
        internal Matrix(Matrix m) { Array.Copy(m.a, a, 16); }

        public static Matrix operator *(Matrix m1, Matrix m2)
        {
            var r = new Matrix();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += m1.a[i, k] * m2.a[k, j];
                    r.a[i, j] = s;
                }
            return r;
        }

        /// <summary>this = this * m (apply this, then m).</summary>
        public void Multiply(Matrix m) { a = (this * m).a; }

        internal gPoint Transform(gPoint p)
        {
            return new gPoint(
                p.x * a[0, 0] + p.y * a[1, 0] + p.z * a[2, 0] + a[3, 0],
                p.x * a[0, 1] + p.y * a[1, 1] + p.z * a[2, 1] + a[3, 1],
                p.x * a[0, 2] + p.y * a[1, 2] + p.z * a[2, 2] + a[3, 2]);
        }

        public void ScaleMatrix(double sx, double sy, double sz)
        {
            var m = new Matrix(); m.a[0, 0] = sx; m.a[1, 1] = sy; m.a[2, 2] = sz; Multiply(m);
        }

        public void TranslateMatrix(double dx, double dy, double dz)
        {
            var m = new Matrix(); m.a[3, 0] = dx; m.a[3, 1] = dy; m.a[3, 2] = dz; Multiply(m);
        }

        public void TranslateMatrix(gPoint p) { TranslateMatrix(p.x, p.y, p.z); }

        public void RotateZMatrix(double rad)
        {
            var m = new Matrix();
            double c = Math.Cos(rad), s = Math.Sin(rad);
            m.a[0, 0] = c; m.a[0, 1] = s; m.a[1, 0] = -s; m.a[1, 1] = c;
            Multiply(m);
        }

        public Matrix GetInvertion()
        {
            // affine inverse: linear part inverted, translation -t * Linv
            double a00 = a[0, 0], a01 = a[0, 1], a02 = a[0, 2], a10 = a[1, 0], a11 = a[1, 1], a12 = a[1, 2], a20 = a[2, 0], a21 = a[2, 1], a22 = a[2, 2];
            double det = a00 * (a11 * a22 - a12 * a21) - a01 * (a10 * a22 - a12 * a20) + a02 * (a10 * a21 - a11 * a20);
            var r = new Matrix();
            if (Math.Abs(det) < 1e-300) return r;
            r.a[0, 0] = (a11 * a22 - a12 * a21) / det; r.a[0, 1] = (a02 * a21 - a01 * a22) / det; r.a[0, 2] = (a01 * a12 - a02 * a11) / det;
            r.a[1, 0] = (a12 * a20 - a10 * a22) / det; r.a[1, 1] = (a00 * a22 - a02 * a20) / det; r.a[1, 2] = (a02 * a10 - a00 * a12) / det;
            r.a[2, 0] = (a10 * a21 - a11 * a20) / det; r.a[2, 1] = (a01 * a20 - a00 * a21) / det; r.a[2, 2] = (a00 * a11 - a01 * a10) / det;
            for (int j = 0; j < 3; j++)
                r.a[3, j] = -(a[3, 0] * r.a[0, j] + a[3, 1] * r.a[1, j] + a[3, 2] * r.a[2, j]);
            return r;
        }

        /// <summary>Sets this matrix to the world-to-view rotation of a view looking along -dir, turned by angle about Z.</summary>
        public void SetToViewDirection(Vector dir, double angle)
        {
            a = new Matrix().a;
            double len = Math.Sqrt(dir.x * dir.x + dir.y * dir.y + dir.z * dir.z);
            if (len > 0)
            {
                double zx = dir.x / len, zy = dir.y / len, zz = dir.z / len;
                // x axis: perpendicular to z in the XY plane when possible
                double xx = -zy, xy = zx, xz = 0;
                double xl = Math.Sqrt(xx * xx + xy * xy);
                if (xl < 1e-12) { xx = 1; xy = 0; } else { xx /= xl; xy /= xl; }
                double yx = zy * xz - zz * xy, yy = zz * xx - zx * xz, yz = zx * xy - zy * xx;
                // columns of the world-to-view rotation are the view axes
                a[0, 0] = xx; a[1, 0] = xy; a[2, 0] = xz;
                a[0, 1] = yx; a[1, 1] = yy; a[2, 1] = yz;
                a[0, 2] = zx; a[1, 2] = zy; a[2, 2] = zz;
            }
            RotateZMatrix(-angle);
        }

        public gPoint Offset => new gPoint(a[3, 0], a[3, 1], a[3, 2]);

        public MatrixProperties Properties => new MatrixProperties
        {
            Scales = new gPoint(Math.Sqrt(a[0, 0] * a[0, 0] + a[0, 1] * a[0, 1] + a[0, 2] * a[0, 2]),
                                Math.Sqrt(a[1, 0] * a[1, 0] + a[1, 1] * a[1, 1] + a[1, 2] * a[1, 2]),
                                Math.Sqrt(a[2, 0] * a[2, 0] + a[2, 1] * a[2, 1] + a[2, 2] * a[2, 2]))
        };

        /// <summary>Reads the view direction (the view's z axis in world), the x and y view axes and the view's twist angle.</summary>
        public void GetWorldToViewProperties(out Vector viewDirection, out Vector xAxis, out Vector yAxis, out double angle)
        {
            var sc = Properties.Scales;
            double sx = sc.x == 0 ? 1 : sc.x, sy = sc.y == 0 ? 1 : sc.y, sz = sc.z == 0 ? 1 : sc.z;
            viewDirection = new Vector(a[0, 2] / sz, a[1, 2] / sz, a[2, 2] / sz);
            xAxis = new Vector(a[0, 0] / sx, a[1, 0] / sx, a[2, 0] / sx);
            yAxis = new Vector(a[0, 1] / sy, a[1, 1] / sy, a[2, 1] / sy);
            angle = viewDirection.Is001() ? -Math.Atan2(a[0, 1] / sx, a[0, 0] / sx) : 0;
            if (Math.Abs(angle) < 1e-12) angle = 0;
        }
    }

    /// <summary>A list of points (the vertexes of a polyline, the grip points of a figure).</summary>
    public class Vertexes : IEnumerable<gPoint>
    {
        private readonly List<gPoint> items = new List<gPoint>();
        public Vertexes() { }
        public void Add(gPoint p) { items.Add(p); }
        public int Count => items.Count;
        public gPoint this[int index] => items[index];
        public IEnumerator<gPoint> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
