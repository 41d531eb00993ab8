// Stand-in for the Eyeshot 3D CAD library's entities (not available here): a point entity, polylines and
// triangle meshes built from their vertices, with colour, visibility, selection flags, translation,
// matrix transformation and bounding box. Only the members the code calls; nothing is rendered here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using devDept.Geometry;

namespace devDept.Eyeshot
{
    public enum colorMethodType { byLayer, byEntity, byParent }

    public enum selectionFilterType { Entity }
}

namespace devDept.Eyeshot.Entities
{
    using devDept.Eyeshot;

    public abstract class Entity
    {
        public Color Color { get; set; } = Color.Black;
        public colorMethodType ColorMethod { get; set; } = colorMethodType.byLayer;
        public bool Visible { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public selectionFilterType SelectionMode { get; set; }
        public string MaterialName { get; set; }

        /// <summary> 頂点 </summary>
        public List<Point3D> Vertices { get; } = new List<Point3D>();

        public Point3D BoxMin => new Point3D(Vertices.Min(v => v.X), Vertices.Min(v => v.Y), Vertices.Min(v => v.Z));
        public Point3D BoxMax => new Point3D(Vertices.Max(v => v.X), Vertices.Max(v => v.Y), Vertices.Max(v => v.Z));

        public void Translate(Vector3D v)
        {
            foreach (var p in Vertices) { p.X += v.X; p.Y += v.Y; p.Z += v.Z; }
        }

        public void TransformBy(Transformation transform)
        {
            foreach (var p in Vertices) { transform.Apply(p); }
        }
    }

    public class EntityList : List<Entity>
    {
        public void Add(Entity entity, Color color)
        {
            entity.Color = color;
            entity.ColorMethod = colorMethodType.byEntity;
            Add(entity);
        }

        public void Translate(Vector3D v)
        {
            foreach (var e in this) { e.Translate(v); }
        }

        /// <summary> 境界箱は頂点から都度求めるので、再生成することはない </summary>
        public void Regen() { }
    }

    public class Point : Entity
    {
        public Point(Point3D position, float size)
        {
            Vertices.Add(new Point3D(position.X, position.Y, position.Z));
            Size = size;
        }

        public float Size { get; set; }
    }

    /// <summary> 頂点を順に結ぶ折れ線 </summary>
    public class LinearPath : Entity
    {
        public LinearPath(params Point3D[] points)
        {
            Vertices.AddRange(points.Select(p => new Point3D(p.X, p.Y, p.Z)));
        }
    }

    public class Mesh : Entity
    {
        public enum natureType { Plain, Smooth, RichPlain, RichSmooth }

        public enum edgeStyleType { Free }

        public Mesh(natureType nature) { Nature = nature; }

        public natureType Nature { get; }

        /// <summary> 三角形(頂点番号の組) </summary>
        public List<int[]> Triangles { get; } = new List<int[]>();

        /// <summary> 原点から (width, depth, height) までの直方体 </summary>
        public static Mesh CreateBox(double width, double depth, double height)
        {
            var m = new Mesh(natureType.Plain);
            for (var i = 0; i < 8; i++) { m.Vertices.Add(new Point3D((i & 1) * width, (i >> 1 & 1) * depth, (i >> 2 & 1) * height)); }
            int[][] faces = { new[] { 0, 2, 3, 1 }, new[] { 4, 5, 7, 6 }, new[] { 0, 1, 5, 4 }, new[] { 2, 6, 7, 3 }, new[] { 0, 4, 6, 2 }, new[] { 1, 3, 7, 5 } };
            foreach (var f in faces) { m.Triangles.Add(new[] { f[0], f[1], f[2] }); m.Triangles.Add(new[] { f[0], f[2], f[3] }); }
            return m;
        }

        /// <summary> Z軸に沿った矢印: 半径 stemRadius、長さ stemLength の軸の先に、底の半径 headRadius、長さ headLength の円錐 </summary>
        public static Mesh CreateArrow(double stemRadius, double stemLength, double headRadius, double headLength, int slices, natureType nature)
        {
            var m = new Mesh(nature);
            void Ring(double r, double z) { for (var i = 0; i < slices; i++) { var a = 2 * Math.PI * i / slices; m.Vertices.Add(new Point3D(r * Math.Cos(a), r * Math.Sin(a), z)); } }
            Ring(stemRadius, 0);
            Ring(stemRadius, stemLength);
            Ring(headRadius, stemLength);
            m.Vertices.Add(new Point3D(0, 0, 0));
            m.Vertices.Add(new Point3D(0, 0, stemLength + headLength));
            int bottom = 3 * slices, tip = bottom + 1;
            for (var i = 0; i < slices; i++)
            {
                var j = (i + 1) % slices;
                m.Triangles.Add(new[] { bottom, j, i });
                m.Triangles.Add(new[] { i, j, slices + j });
                m.Triangles.Add(new[] { i, slices + j, slices + i });
                m.Triangles.Add(new[] { slices + i, 2 * slices + j, slices + j });
                m.Triangles.Add(new[] { slices + i, 2 * slices + i, 2 * slices + j });
                m.Triangles.Add(new[] { 2 * slices + i, 2 * slices + j, tip });
            }
            return m;
        }
    }
}
