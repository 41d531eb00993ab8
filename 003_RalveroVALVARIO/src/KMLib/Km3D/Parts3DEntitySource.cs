/*
 * Holds the streams that make up one 3D model: the main geometry stream, plus an optional material
 * stream and texture streams, tagged with the FileType of the source. Static factories build it
 * from STEP, EYE and OBJ data as-is. They convert Work data to STL bytes through
 * RobotModelConv.ToSTL. They unpack ZIP archives into an OBJ stream, an MTL stream and JPG/PNG
 * textures. Each path-based factory reads the file and delegates to its stream-based partner,
 * except the Work one, which converts straight from the path. Reading ObjStream rewinds every held
 * stream, and Dispose releases all of them.
 */
using Ionic.Zip;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using GalleVio.SqlServerModel;
using GalleVio;
using System;
using System.Collections.Generic;
using System.IO;
using MsgBox = Ralvero.Common.UI.MsgBox;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.Km3D
{
    /// <summary>
    /// Km3Dで使用するモデルデータのエンティティ
    /// </summary>
    public class Parts3DEntitySource : IDisposable
    {
        /// <summary>
		/// 元データファイルの形式
		/// </summary>
		public FileType FileType { get; }
        /// <summary>
		/// obj
		/// </summary>
		System.IO.Stream _ObjStream;
        /// <summary>
        /// objファイルのストリーム
        /// </summary>
        public System.IO.Stream ObjStream
        {
            get
            {
                // Every held stream, including material and textures, is rewound on each read of
                // ObjStream. Streams filled by extraction or writing are left at their end, so
                // without this a reader would see no data.
                SeekBegin();
                return this._ObjStream;
            }
        }
        
        /// <summary>
		/// matファイルのストリーム
		/// </summary>
		public System.IO.Stream MaterialStream { get; private set; }
        /// <summary>
        /// テクスチャファイルのストリーム
        /// </summary>
        public Dictionary<string, System.IO.Stream> TextureStreams { get; private set; }
        /// <summary>
        /// All owned streams sit in one list so SeekBegin and Dispose can walk them together; the
        /// list may contain nulls.
        /// </summary>
        private readonly List<System.IO.Stream> Streams;
        
        /// <summary>
        /// スケール
        /// </summary>
        public double Scale { get; set; } = Parts3DData.DefaultScale;
        /// <summary>
        /// Km3Dで使用するモデルデータのエンティティ
        /// </summary>
        /// <param name="fileType">元データファイルの形式</param>
        /// <param name="objStream">objファイルのストリーム</param>
        /// <param name="materialStream">matファイルのストリーム</param>
        /// <param name="textureStreams">テクスチャファイルのストリーム</param>
        public Parts3DEntitySource(FileType fileType, System.IO.Stream objStream, System.IO.Stream materialStream = null, Dictionary<string, System.IO.Stream> textureStreams = null)
        {
            this.FileType = fileType;
            this._ObjStream = objStream;
            this.MaterialStream = materialStream;
            this.TextureStreams = textureStreams;
            // The material stream is added even when null. Texture streams are appended in
            // dictionary order when a dictionary was given.
            Streams = new List<System.IO.Stream>() { _ObjStream, MaterialStream };
            (TextureStreams)?.ForEach((k, v) =>
            {
                Streams.Add(v);
            });
        }
        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            // Each entry is disposed and then set to null, which makes a second Dispose call do
            // nothing to the list.
            foreach (var i in Streams.Indexes())
            {
                Streams[i]?.Dispose();
                Streams[i] = null;
            }
        }
        private void SeekBegin()
        {
            foreach (var stream in Streams)
            {
                stream?.Seek(0, SeekOrigin.Begin);
            }
        }

        #region static
        /// <summary>
        /// Step(ary)→Parts3DEntitySource
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromStep(System.IO.Stream stream)
        {
            return new Parts3DEntitySource(FileType.STEP, stream);
        }
        /// <summary>
        /// Work(ary)→Parts3DEntitySource
        /// </summary>
        /// <param name="tmpFilePath"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromWork(string tmpFilePath, byte[] source)
        {
            // The bytes are written to tmpFilePath because the converter takes a path. The file is
            // deleted after conversion, so callers sharing one temp path need to serialise these
            // calls.
            System.IO.File.WriteAllBytes(tmpFilePath, source);
            RobotModelConv.ToSTL converter = new RobotModelConv.ToSTL();
            // The conversion runs on a task, and .Result blocks the caller until the STL byte list
            // is ready.
            var stlBytes = System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                return converter.GetBinaryList(tmpFilePath);
            }).Result;

            System.IO.File.Delete(tmpFilePath);
            return new Parts3DEntitySource(FileType.STL, new MemoryStream(stlBytes.ToArray()));
        }
        /// <summary>
        /// Zip(ary)→Parts3DEntitySource
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromZip(System.IO.Stream stream)
        {
            Stream objStream = null;
            Stream mtlStream = null;
            Dictionary<string, Stream> textureStreams = null;
            // When AnyClass.DefaultLanguage is "JP", entry names are decoded as Shift-JIS so
            // Japanese file names inside the archive are read correctly. Otherwise DotNetZip's
            // default encoding is used.
            using (var data = AnyClass.DefaultLanguage == "JP" ? ZipFile.Read(stream, new ReadOptions { Encoding = SJis.Encoding }) : ZipFile.Read(stream))
            {
                try
                {
                    foreach (var file in data)
                    {
                        var ext = Path.GetExtension(file.FileName).ToUpper();
                        if (ext == ".OBJ")
                        {
                            // Only the first .OBJ entry in archive order is kept and later ones
                            // are skipped; the same rule applies to .MTL below.
                            if (objStream != null)
                            {
                                continue;
                            }

                            objStream = new MemoryStream();
                            // Extract writes into a fresh MemoryStream and leaves its position at
                            // the end; the ObjStream getter rewinds it later.
                            file.Extract(objStream);
                        }

                        if (ext == ".MTL")
                        {
                            if (mtlStream != null)
                            {
                                continue;
                            }

                            mtlStream = new MemoryStream();
                            file.Extract(mtlStream);
                        }

                        if (ext == ".JPG" || ext == ".PNG")
                        {
                            if (textureStreams == null)
                            {
                                textureStreams = new Dictionary<string, Stream>();
                            }

                            var stream2 = new MemoryStream();
                            // Textures are keyed by bare file name without folders, so two entries
                            // named "a.png" in different folders leave only the later one.
                            var fileName = Path.GetFileName(file.FileName);
                            file.Extract(stream2);
                            textureStreams[fileName] = stream2;
                        }
                    }

                    // An archive without any .OBJ entry is rejected even if it holds materials or
                    // textures.
                    if (objStream == null)
                    {
                        throw new Exception("none obj file");
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a missing OBJ, is recorded with App.SetErr and then
                    // replaced by resource string 1 through App.ThrowException.
                    App.SetErr(ex);
                    App.ThrowException(ResStr(1));
                }
            }
            return new Parts3DEntitySource(FileType.OBJ, objStream, mtlStream, textureStreams);
        }
        /// <summary>
        /// Eye(ary)→Parts3DEntitySource
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromEye(System.IO.Stream stream)
        {
            return new Parts3DEntitySource(FileType.EYE, stream);
        }
        /// <summary>
        /// obj(ary)→Parts3DEntitySource
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromObj(System.IO.Stream stream)
        {
            return new Parts3DEntitySource(FileType.OBJ, stream);
        }
        /// <summary>
        /// Step(path)→Parts3DEntitySource
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromStep(string filePath)
        {
            // The whole file is read into a MemoryStream, so the result does not keep the file
            // open.
            return CreateFromStep(new MemoryStream(File.ReadAllBytes(filePath)));
        }
        /// <summary>
        /// Work(path)→Parts3DEntitySource
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromWork(string filePath)
        {
            RobotModelConv.ToSTL converter = new RobotModelConv.ToSTL();
            // Unlike the byte-array overload, the converter reads the given path directly, so no
            // temporary file is written or deleted.
            var stlBytes = converter.GetBinaryList(filePath);

            return new Parts3DEntitySource(FileType.STL, new MemoryStream(stlBytes.ToArray()));
        }
        /// <summary>
        /// Zip(path)→Parts3DEntitySource
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromZip(string filePath)
        {
			// The load is wrapped in Skin.Log under the name CreateFromZip.
			return Skin.Log<Parts3DEntitySource>(nameof(CreateFromZip), (logArgs) => 
            {
				return CreateFromZip(new MemoryStream(File.ReadAllBytes(filePath)));
			});
        }
        /// <summary>
        /// Eye(path)→Parts3DEntitySource
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromEye(string filePath)
        {
            return CreateFromEye(new MemoryStream(File.ReadAllBytes(filePath)));
        }
        /// <summary>
        /// obj(path)→Parts3DEntitySource
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static Parts3DEntitySource CreateFromObj(string filePath)
        {
            return CreateFromObj(new MemoryStream(File.ReadAllBytes(filePath)));
        }
        private static string ResStr(int no)
        {
            return App.ResStr.Get("Parts3DEntitySource", no);
        }
        #endregion
    }
}
