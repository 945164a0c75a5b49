// Stand-in for HelixToolkit.Wpf.SharpDX: the geometry builders GUIDER_3D uses. They build the
// positions and indices as the library does (triangle lists, line segments).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using SharpDX;

namespace HelixToolkit.Wpf.SharpDX
{
    [Flags]
    public enum BoxFaces
    {
        PositiveZ = 0x1,
        Top = PositiveZ,
        NegativeZ = 0x2,
        Bottom = NegativeZ,
        NegativeY = 0x4,
        Left = NegativeY,
        PositiveY = 0x8,
        Right = PositiveY,
        PositiveX = 0x10,
        Front = PositiveX,
        NegativeX = 0x20,
        Back = NegativeX,
        All = PositiveZ | NegativeZ | NegativeY | PositiveY | PositiveX | NegativeX,
    }

    public class LineBuilder
    {
        private readonly Vector3Collection _positions = new Vector3Collection();
        private readonly IntCollection _indices = new IntCollection();

        public void AddLine(Vector3 p0, Vector3 p1)
        {
            _indices.Add(_positions.Count);
            _positions.Add(p0);
            _indices.Add(_positions.Count);
            _positions.Add(p1);
        }

        public LineGeometry3D ToLineGeometry3D()
        {
            return new LineGeometry3D { Positions = new Vector3Collection(_positions), Indices = new IntCollection(_indices) };
        }
    }

    public class MeshBuilder
    {
        private readonly Vector3Collection _positions = new Vector3Collection();
        private readonly IntCollection _indices = new IntCollection();

        public MeshBuilder(bool generateNormals, bool generateTexCoords, bool tangentSpace)
        {
        }

        /// <summary>Two triangles (0, 1, 2) and (0, 2, 3) for the quad p0..p3.</summary>
        public void AddQuad(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3)
        {
            var i = _positions.Count;
            _positions.Add(p0);
            _positions.Add(p1);
            _positions.Add(p2);
            _positions.Add(p3);
            _indices.AddRange(new[] { i, i + 1, i + 2, i, i + 2, i + 3 });
        }

        /// <summary>A grid of points, rows by columns, as quads between neighbours.</summary>
        public void AddRectangularMesh(Vector3[,] points)
        {
            int rows = points.GetLength(0);
            int columns = points.GetLength(1);
            int first = _positions.Count;
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < columns; j++)
                    _positions.Add(points[i, j]);
            for (int i = 0; i + 1 < rows; i++)
            {
                for (int j = 0; j + 1 < columns; j++)
                {
                    int a = first + i * columns + j;
                    int b = a + 1;
                    int c = a + columns + 1;
                    int d = a + columns;
                    _indices.AddRange(new[] { a, b, c, a, c, d });
                }
            }
        }

        /// <summary>The chosen faces of a box centred on center with the sizes along X, Y and Z.</summary>
        public void AddBox(Vector3 center, double xlength, double ylength, double zlength, BoxFaces faces)
        {
            float x = (float)xlength / 2, y = (float)ylength / 2, z = (float)zlength / 2;
            Func<float, float, float, Vector3> p = (dx, dy, dz) => new Vector3(center.X + dx, center.Y + dy, center.Z + dz);
            if ((faces & BoxFaces.PositiveZ) != 0) AddQuad(p(-x, -y, z), p(x, -y, z), p(x, y, z), p(-x, y, z));
            if ((faces & BoxFaces.NegativeZ) != 0) AddQuad(p(-x, y, -z), p(x, y, -z), p(x, -y, -z), p(-x, -y, -z));
            if ((faces & BoxFaces.NegativeY) != 0) AddQuad(p(-x, -y, -z), p(x, -y, -z), p(x, -y, z), p(-x, -y, z));
            if ((faces & BoxFaces.PositiveY) != 0) AddQuad(p(x, y, -z), p(-x, y, -z), p(-x, y, z), p(x, y, z));
            if ((faces & BoxFaces.PositiveX) != 0) AddQuad(p(x, -y, -z), p(x, y, -z), p(x, y, z), p(x, -y, z));
            if ((faces & BoxFaces.NegativeX) != 0) AddQuad(p(-x, y, -z), p(-x, -y, -z), p(-x, -y, z), p(-x, y, z));
        }

        public MeshGeometry3D ToMesh()
        {
            return new MeshGeometry3D { Positions = new Vector3Collection(_positions), Indices = new IntCollection(_indices) };
        }

        public MeshGeometry3D ToMeshGeometry3D()
        {
            return ToMesh();
        }
    }

    public static class MeshGeometryHelper
    {
        /// <summary>Vertex normals: the normalised sum of the normals of the triangles sharing each vertex.</summary>
        public static Vector3Collection CalculateNormals(MeshGeometry3D mesh)
        {
            var normals = new Vector3[mesh.Positions.Count];
            for (int t = 0; t + 2 < mesh.Indices.Count; t += 3)
            {
                int a = mesh.Indices[t], b = mesh.Indices[t + 1], c = mesh.Indices[t + 2];
                var n = Vector3.Cross(mesh.Positions[b] - mesh.Positions[a], mesh.Positions[c] - mesh.Positions[a]);
                normals[a] += n;
                normals[b] += n;
                normals[c] += n;
            }
            for (int i = 0; i < normals.Length; i++)
                normals[i].Normalize();
            return new Vector3Collection(normals);
        }
    }

    /// <summary>A planar polygon in 2D.</summary>
    public class Polygon
    {
        public List<Vector2> Points { get; set; } = new List<Vector2>();
    }

    /// <summary>A polygon in 3D; Flatten projects it onto its own plane.</summary>
    public class Polygon3D
    {
        public Polygon3D(IList<Vector3> points)
        {
            Points = new List<Vector3>(points);
        }

        public List<Vector3> Points { get; set; }

        /// <summary>
        /// The points in 2D coordinates of the polygon's plane (normal by Newell's method, axes
        /// along the first edge and normal × first edge).
        /// </summary>
        public Polygon Flatten()
        {
            var normal = Vector3.Zero;
            for (int i = 0; i < Points.Count; i++)
            {
                var a = Points[i];
                var b = Points[(i + 1) % Points.Count];
                normal.X += (a.Y - b.Y) * (a.Z + b.Z);
                normal.Y += (a.Z - b.Z) * (a.X + b.X);
                normal.Z += (a.X - b.X) * (a.Y + b.Y);
            }
            normal.Normalize();
            var origin = Points[0];
            var u = Points.Count > 1 ? Points[1] - origin : Vector3.UnitX;
            u.Normalize();
            var v = Vector3.Cross(normal, u);
            var polygon = new Polygon();
            foreach (var p in Points)
            {
                var d = p - origin;
                polygon.Points.Add(new Vector2(Vector3.Dot(d, u), Vector3.Dot(d, v)));
            }
            return polygon;
        }
    }

    public static class VectorExtensions
    {
        public static Vector3 ToVector3(this Point3D point)
        {
            return new Vector3((float)point.X, (float)point.Y, (float)point.Z);
        }

        public static Vector3 ToVector3(this Vector3D vector)
        {
            return new Vector3((float)vector.X, (float)vector.Y, (float)vector.Z);
        }

        public static Vector3D ToVector3D(this Vector3 vector)
        {
            return new Vector3D(vector.X, vector.Y, vector.Z);
        }

        public static Point3D ToPoint3D(this Vector3 vector)
        {
            return new Point3D(vector.X, vector.Y, vector.Z);
        }

        public static Color4 ToColor4(this System.Windows.Media.Color color)
        {
            return new Color4(color.R / 255f, color.G / 255f, color.B / 255f, color.A / 255f);
        }

        public static Vector3 Normalized(this Vector3 vector)
        {
            vector.Normalize();
            return vector;
        }

        public static Matrix3D ToMatrix3D(this Matrix m)
        {
            return new Matrix3D(m.M11, m.M12, m.M13, m.M14, m.M21, m.M22, m.M23, m.M24,
                m.M31, m.M32, m.M33, m.M34, m.M41, m.M42, m.M43, m.M44);
        }
    }
}

namespace HelixToolkit.Wpf
{
    using global::SharpDX;

    /// <summary>Ear-clipping triangulation of a simple polygon.</summary>
    public static class CuttingEarsTriangulator
    {
        /// <summary>
        /// Indices (three per triangle) into the polygon's points, or null when the polygon
        /// cannot be cut into ears (self-intersecting or degenerate).
        /// </summary>
        public static List<int> Triangulate(IList<Vector2> contour)
        {
            int n = contour.Count;
            if (n < 3)
                return null;
            var result = new List<int>();
            var v = new List<int>(Enumerable.Range(0, n));
            if (Area(contour) < 0)
                v.Reverse();
            int count = 2 * v.Count;
            for (int i = v.Count - 1; v.Count > 2;)
            {
                if (count-- <= 0)
                    return null;
                int u = i >= v.Count ? 0 : i;
                i = u + 1 >= v.Count ? 0 : u + 1;
                int w = i + 1 >= v.Count ? 0 : i + 1;
                if (Snip(contour, u, i, w, v))
                {
                    result.Add(v[u]);
                    result.Add(v[i]);
                    result.Add(v[w]);
                    v.RemoveAt(i);
                    count = 2 * v.Count;
                }
            }
            return result;
        }

        private static float Area(IList<Vector2> contour)
        {
            float a = 0;
            for (int p = contour.Count - 1, q = 0; q < contour.Count; p = q++)
                a += contour[p].X * contour[q].Y - contour[q].X * contour[p].Y;
            return a * 0.5f;
        }

        private static bool Snip(IList<Vector2> contour, int u, int v, int w, List<int> vs)
        {
            var a = contour[vs[u]];
            var b = contour[vs[v]];
            var c = contour[vs[w]];
            if ((b.X - a.X) * (c.Y - a.Y) - (b.Y - a.Y) * (c.X - a.X) < 1e-10f)
                return false;
            for (int p = 0; p < vs.Count; p++)
            {
                if (p == u || p == v || p == w)
                    continue;
                if (Inside(a, b, c, contour[vs[p]]))
                    return false;
            }
            return true;
        }

        private static bool Inside(Vector2 a, Vector2 b, Vector2 c, Vector2 p)
        {
            float c1 = (c.X - b.X) * (p.Y - b.Y) - (c.Y - b.Y) * (p.X - b.X);
            float c2 = (a.X - c.X) * (p.Y - c.Y) - (a.Y - c.Y) * (p.X - c.X);
            float c3 = (b.X - a.X) * (p.Y - a.Y) - (b.Y - a.Y) * (p.X - a.X);
            return c1 >= 0 && c2 >= 0 && c3 >= 0;
        }
    }
}
