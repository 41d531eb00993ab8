/*
 * Compresses a file into a GZip file and expands GZip files back into a file or a memory stream,
 * and maps .bin paths to .bingzip paths. Compress reads the whole source into memory, writes it
 * through a GZipStream and can then delete the source. Both public Decompress overloads only
 * prepare the destination stream and hand it to the private Decompress, which does the reading.
 * Compress and Decompress pass any exception to App.SetErr and return false instead of throwing.
 */
using Ralvero.Common.Data;
using System;
using System.IO;
using System.IO.Compression;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// バイナリの圧縮、展開を取り扱う
    /// </summary>
    public static  class BinGZip
    {
        /// <summary>
        /// 展開するバイナリの拡張子
        /// </summary>
        public const string DecompressExt = ".bin";
        /// <summary>
        /// 圧縮されたバイナリの拡張子
        /// </summary>
        public const string CompressExt = ".bingzip";

        /// <summary>
        /// 圧縮されたファイルのパスかを取得する
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>判定結果</returns>
        public static bool IsCompressPath(string path) => Path.GetExtension(path).EqualsIgnoreCase(CompressExt);

        /// <summary>
        /// 圧縮後のファイルパスを取得する
        /// </summary>
        /// <param name="path">圧縮前のファイルパス</param>
        /// <returns>圧縮後のファイルパス(圧縮対象外であれば指定ファイルパス)</returns>
        public static string CompressPath(string path) =>
            Path.GetExtension(path).EqualsIgnoreCase(DecompressExt)
            ? Path.ChangeExtension(path, CompressExt)
            : path;

        /// <summary>
        /// GZip圧縮を行う
        /// </summary>
        /// <param name="srcFilePath">圧縮する元ファイル</param>
        /// <param name="outFilePath">圧縮後のファイル</param>
        /// <param name="srcIsDelete">元ファイルを削除するか(true:元ファイルを削除)</param>
        /// <returns>true:圧縮成功</returns>
        public static bool Compress(string srcFilePath, string outFilePath, bool srcIsDelete = true)
        {
            GZipStream compressStream = null;
            try
            {
                // Any existing output is removed first; otherwise OpenOrCreate would reuse the old
                // file, and a shorter result could leave stale bytes from the old file at its end.
                if (File.Exists(outFilePath)) { File.Delete(outFilePath); }
                // The whole source is loaded into one array before the output file is created, so
                // a missing source fails before any output exists.
                Byte[] buf = FileToByteList(srcFilePath);
                compressStream = new GZipStream(new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write), CompressionMode.Compress);
                compressStream.Write(buf, 0, buf.Length);
                // Disposing here flushes the GZip trailer and closes the file before the source is
                // deleted and true is returned. The Dispose in finally only matters when an
                // exception is thrown before this line.
                compressStream.Dispose();
                // The source is deleted only after the compressed file is complete, so a failure
                // leaves the original in place.
                if (srcIsDelete) { File.Delete(srcFilePath); }
                return true;
            }
            catch (Exception e)
            {
                App.SetErr(e);
                return false;
            }
            finally
            {
                if (compressStream != null) { compressStream.Dispose(); }
            }
        }

        /// <summary>
        /// GZip展開を行う
        /// </summary>
        /// <param name="srcFilePath">展開する元ファイル</param>
        /// <param name="outFilePath">展開後のファイル</param>
        /// <returns>true:展開成功</returns>
        public static bool Decompress(string srcFilePath, string outFilePath)
        {
            FileStream outStream = null;
            try
            {
                if (File.Exists(outFilePath)) { File.Delete(outFilePath); }

                // The destination is opened here so that finally can dispose it. The private
                // overload catches its own errors, so this catch only sees failures in deleting or
                // creating the output file. A failed expansion leaves the output file in place as
                // created.
                outStream = new FileStream(outFilePath, FileMode.OpenOrCreate, FileAccess.Write);
                return Decompress(srcFilePath, outStream);
            }
            catch (Exception e)
            {
                App.SetErr(e);
                return false;
            }
            finally
            {
                if (null != outStream) { outStream.Dispose(); }
            }
        }
        /// <summary>
        /// GZip展開を行う
        /// </summary>
        /// <param name="srcFilePath">展開する元ファイル</param>
        /// <param name="outStream"></param>
        /// <returns>true:展開成功</returns>
        public static bool Decompress(string srcFilePath, out MemoryStream outStream)
        {
            // The stream is created before try so the out parameter is always assigned, even when
            // false is returned. The caller owns it, and on success it has been rewound to
            // position 0.
            outStream = new MemoryStream();
            try
            {
                return Decompress(srcFilePath, outStream);
            }
            catch (Exception e)
            {
                App.SetErr(e);
                return false;
            }
        }

        /// <summary>
        /// GZip展開を行う
        /// </summary>
        /// <param name="srcFilePath">展開する元ファイル</param>
        /// <param name="outStream">展開後の出力先</param>
        /// <returns>true:展開成功</returns>
        private static bool Decompress(string srcFilePath, Stream outStream)
        {
            GZipStream decompressStream = null;
            FileStream inStream = null;
            try
            {
                //GZipストリームからバイナリを読み込む
                //ファイルの展開において、場合によっては別スレッドで当該ファイルがCloseされている状況があるため、リトライを許可する
                inStream = Skin.Retry(2, 0.5.Sec(), () => new FileStream(srcFilePath, FileMode.Open, FileAccess.Read));
                decompressStream = new GZipStream(inStream, CompressionMode.Decompress);
                // The chunk size equals the compressed file's length. For example, a 1,000-byte
                // file that expands to 5,000 bytes is copied in reads of at most 1,000 bytes until
                // Read returns 0.
                var buf = new byte[inStream.Length];
                while (true)
                {
                    int readSize = decompressStream.Read(buf, 0, buf.Length);
                    if (readSize <= 0) { break; }
                    outStream.Write(buf, 0, readSize);
                }
                outStream.Position = 0;//書き込み後は位置を先頭に戻さないと読み出されないため
                return true;
            }
            catch (Exception e)
            {
                App.SetErr(e);
                return false;
            }
            finally
            {
                decompressStream?.Dispose();
                inStream?.Dispose();
            }
        }
        /// <summary>
        /// ファイルの内容をバイト配列で取得する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static byte[] FileToByteList(string path)
        {
            using (BinaryReader br = new BinaryReader(new FileStream(path, FileMode.Open, FileAccess.Read)))
            {
                // Reads the full length in one call, and disposing the BinaryReader also closes
                // the FileStream it was given.
                return br.ReadBytes(br.BaseStream.Length.ToInt());
            }
        }
    }
}
