// Stand-in for the Eyeshot file readers (not available here). STL (binary, or ASCII "vertex" lines)
// and OBJ ("v" and "f" lines; materials and textures are not read) become triangle meshes; STEP and
// Eyeshot's own .eye scene files have no reader here and fail with NotSupportedException when read.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Serialization;

namespace devDept.Eyeshot.Translators
{
    public abstract class ReadFileAsync : WorkUnit
    {
        readonly string fileName;
        readonly Stream stream;

        protected ReadFileAsync(string fileName) { this.fileName = fileName; }
        protected ReadFileAsync(Stream stream) { this.stream = stream; }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        public Entity[] Entities { get; private set; } = new Entity[0];

        protected abstract IEnumerable<Entity> Read(Stream stream);

        public void DoWork()
        {
            if (stream != null)
            {
                Entities = Read(stream).ToArray();
            }
            else
            {
                using (var fs = File.OpenRead(fileName)) { Entities = Read(fs).ToArray(); }
            }
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, fileName ?? ""));
        }

        protected internal override void DoWork(BackgroundWorker worker, DoWorkEventArgs doWorkEventArgs) { DoWork(); }

        protected internal override void WorkCompleted(ViewportLayout viewportLayout) { AddToScene(viewportLayout); }

        public void AddToScene(ViewportLayout viewportLayout)
        {
            viewportLayout.Entities.AddRange(Entities);
            viewportLayout.Invalidate();
        }

        protected static double Num(string s) => double.Parse(s, CultureInfo.InvariantCulture);
    }

    public class ReadSTL : ReadFileAsync
    {
        public ReadSTL(string fileName) : base(fileName) { }
        public ReadSTL(Stream stream) : base(stream) { }

        protected override IEnumerable<Entity> Read(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            var data = bytes.ToArray();
            var mesh = new Mesh(Mesh.natureType.Plain);
            if (data.Length >= 84 && 84 + 50L * BitConverter.ToUInt32(data, 80) == data.Length)
            {
                for (var t = 0; t < BitConverter.ToUInt32(data, 80); t++)
                {
                    for (var v = 0; v < 3; v++)
                    {
                        var o = 84 + 50 * t + 12 + 12 * v;
                        mesh.Vertices.Add(new Point3D(BitConverter.ToSingle(data, o), BitConverter.ToSingle(data, o + 4), BitConverter.ToSingle(data, o + 8)));
                    }
                    mesh.Triangles.Add(new[] { 3 * t, 3 * t + 1, 3 * t + 2 });
                }
            }
            else
            {
                foreach (var line in Encoding.ASCII.GetString(data).Split('\n').Select(x => x.Trim()).Where(x => x.StartsWith("vertex ")))
                {
                    var f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    mesh.Vertices.Add(new Point3D(Num(f[1]), Num(f[2]), Num(f[3])));
                    if (mesh.Vertices.Count % 3 == 0) { var n = mesh.Vertices.Count; mesh.Triangles.Add(new[] { n - 3, n - 2, n - 1 }); }
                }
            }
            return new[] { mesh };
        }
    }

    public class ReadOBJ : ReadFileAsync
    {
        public ReadOBJ(string fileName) : base(fileName) { }
        public ReadOBJ(Stream stream) : base(stream) { }
        /// <summary>
        /// The edge style argument is ignored in this stub.
        /// </summary>
        public ReadOBJ(Stream stream, Mesh.edgeStyleType edgeStyle) : base(stream) { }
        public ReadOBJ(Stream stream, Stream materialStream, Dictionary<string, Stream> textureStreams) : base(stream) { }
        public ReadOBJ(Stream stream, Stream materialStream, Dictionary<string, Stream> textureStreams, Mesh.edgeStyleType edgeStyle) : base(stream) { }

        /// <summary> 面は扇形に三角形へ分ける。頂点番号は 1 から、負なら末尾から数える </summary>
        protected override IEnumerable<Entity> Read(Stream stream)
        {
            var mesh = new Mesh(Mesh.natureType.Plain);
            var reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length >= 4 && f[0] == "v")
                {
                    mesh.Vertices.Add(new Point3D(Num(f[1]), Num(f[2]), Num(f[3])));
                }
                else if (f.Length >= 4 && f[0] == "f")
                {
                    var idx = f.Skip(1).Select(x => int.Parse(x.Split('/')[0], CultureInfo.InvariantCulture)).Select(i => i > 0 ? i - 1 : mesh.Vertices.Count + i).ToList();
                    for (var i = 1; i + 1 < idx.Count; i++) { mesh.Triangles.Add(new[] { idx[0], idx[i], idx[i + 1] }); }
                }
            }
            return new[] { mesh };
        }
    }

    public class ReadSTEP : ReadFileAsync
    {
        /// <summary>
        /// loadAssembly is ignored and reading always throws here, unlike the library's reader,
        /// which loads STEP geometry.
        /// </summary>
        public ReadSTEP(string fileName, bool loadAssembly) : base(fileName) { }
        public ReadSTEP(Stream stream, bool loadAssembly) : base(stream) { }

        protected override IEnumerable<Entity> Read(Stream stream) => throw new NotSupportedException("STEP models can't be read without the Eyeshot library.");
    }

    public class ReadFile : ReadFileAsync
    {
        /// <summary>
        /// The content type is ignored and reading always throws here, unlike the library, which
        /// loads its own scene files.
        /// </summary>
        public ReadFile(string fileName, contentType content) : base(fileName) { }
        public ReadFile(Stream stream, contentType content) : base(stream) { }

        protected override IEnumerable<Entity> Read(Stream stream) => throw new NotSupportedException("Eyeshot scene files can't be read without the Eyeshot library.");
    }
}
