/*
 * GZip compression through DotNetZip streams, text and image decoding, MD5 and SHA-256 hex
 * digests, bounds-checked integer reads, and conversions of a single byte into numbers and time
 * spans. The array methods return null, an empty string or a caller-given default instead of
 * throwing on a null array or an out-of-range index. The short overloads pass their defaults to
 * one fuller overload, so each operation's checks sit in one place.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Ionic.Zlib;

namespace Ralvero.Common.Data
{
	public static partial class ByteMixIn
	{
		public static byte[] Compress(this byte[] bytes)
		{
			return bytes.Compress(CompressionLevel.Default);
		}

		/// <summary>
		/// A null array gives null. The GZip stream is opened with leaveOpen true, so disposing it
		/// writes the gzip trailer into ms without closing ms. Only after that dispose does
		/// ms.ToArray hold a complete stream.
		/// </summary>
		public static byte[] Compress(this byte[] bytes, CompressionLevel compressionLevel)
		{
			return Skin.Dispose(dis => {
				if (bytes == null) {
					return null;
				}
				MemoryStream ms = dis.Add(new MemoryStream());
				Stream zip = (Stream)dis.Add(new GZipStream(ms, CompressionMode.Compress, compressionLevel, true));
				zip.Write(bytes, 0, bytes.Length);
				zip.Flush();
				zip.Dispose();
				ms.Flush();
				byte[] buff = ms.ToArray();
				ms.Dispose();
				return buff;
			});
		}

		/// <summary>
		/// The output size is unknown here. Data is pulled through a 1,000,000-byte buffer until
		/// Read returns 0, and only len bytes of each pass are copied into ms2, since a read may
		/// fill less than the buffer.
		/// </summary>
		public static byte[] Decompress(this byte[] bytes)
		{
			return Skin.Dispose(dis => {
				if (bytes == null) {
					return null;
				}
				MemoryStream ms = dis.Add(new MemoryStream(bytes));
				MemoryStream ms2 = dis.Add(new MemoryStream());
				GZipStream zip = dis.Add(new GZipStream(ms, CompressionMode.Decompress));
				byte[] buff = new byte[1000000];
				while (true) {
					int len = zip.Read(buff, 0, buff.Length);
					if (len <= 0)
						break;
					ms2.Write(buff, 0, len);
				}
				zip.Dispose();
				ms.Dispose();
				return ms2.ToArray();
			});
		}

		/// <summary>
		/// This overload is for callers that already know the uncompressed size. One Read into a
		/// destSize buffer must return exactly destSize bytes, or "Decompress size error" is
		/// thrown; with destSize 4096, a read of 4096 bytes returns the buffer as is.
		/// </summary>
		public static byte[] Decompress(this byte[] bytes, int destSize)
		{
			return Skin.Dispose(dis => {
				if (bytes == null) {
					return null;
				}
				MemoryStream ms = dis.Add(new MemoryStream(bytes));
				Stream zip = (Stream)dis.Add(new GZipStream(ms, CompressionMode.Decompress));
				byte[] buf = new byte[destSize];
				if (zip.Read(buf, 0, buf.Length) != destSize) {
					throw new Exception("Decompress size error");
				}
				zip.Dispose();
				ms.Dispose();
				return buf;
			});
		}


		public static Bitmap ToBitmap(this IEnumerable<byte> bytes)
		{
			// A byte array is used directly, and any other sequence is copied once with ToArray.
			byte[] buff = bytes as byte[] ?? bytes.ToArray();
			// The stream is left open because the bitmap reads from it for as long as it lives.
			var bitStream = new MemoryStream(buff);
			{
				var bmp = new Bitmap(bitStream);

				// Jpeg RGB読み取り時に発生する内部エラーをコピーで回避する
				if (bmp.RawFormat.Equals(ImageFormat.Jpeg) && bmp.PixelFormat == PixelFormat.Format24bppRgb) {
					// bmp is reassigned to a copy built from the first bitmap, and that first
					// bitmap is the one handed to DisposeAfter.
					IDisposableMixIn.DisposeAfter(bmp, () => bmp = new Bitmap(bmp));
				}
				return bmp;
			}
		}

		public static string DecodeToStr(this byte[] bytes)
		{
			return bytes.DecodeToStr(Encoding.UTF8);
		}

		/// <summary>
		/// A null array stays null instead of becoming an empty string; the one-argument overload
		/// decodes as UTF-8.
		/// </summary>
		public static string DecodeToStr(this byte[] bytes, Encoding encoding)
		{
			if (bytes == null) {
				return null;
			}
			return encoding.GetString(bytes);
		}

		/// <summary>
		/// A negative index, or one past the last byte, yields an empty string. count is passed
		/// through ToBetween with the range 0 to the bytes left after index: with a 10-byte array
		/// and index 7, that range is 0 to 3.
		/// </summary>
		public static string DecodeToStr(this byte[] bytes, Encoding encoding, int index, int count)
		{
			if (bytes == null) {
				return null;
			}
			if (index < 0) {
				return "";
			}
			if (index > bytes.LastIndex()) {
				return "";
			}
			count = count.ToBetween(0, bytes.Length - index);
			return encoding.GetString(bytes, index, count);
		}

		public static string ToMd5Str(this IEnumerable<byte> bytes)
		{
			// Dispose必要
			using (MD5 md5 = MD5.Create()) {
				// The sequence is copied to an array before hashing, and the 16-byte digest is
				// rendered with ToHexStr.
				return md5.ComputeHash(bytes.ToArray()).ToHexStr();
			}
		}

		public static string ToSha256Str(this IEnumerable<byte> bytes)
		{
			using (SHA256 sha256 = SHA256.Create()) {
				return sha256.ComputeHash(bytes.ToArray()).ToHexStr();
			}
		}

		/// <summary>
		/// Reads at index 0 with default 0, so a missing value and a stored zero look the same to
		/// the caller.
		/// </summary>
		public static int ToInt32(this byte[] bytes)
		{
			return bytes.ToInt32(0,0);
		}

		public static int ToInt32(this byte[] bytes, int startIndex)
		{
			return bytes.ToInt32(startIndex, 0);
		}

		/// <summary>
		/// Returns defaultValue for a null array, a negative start, or fewer than 4 bytes from
		/// startIndex to the end. With a 6-byte array, startIndex 2 reads bytes 2 to 5 and
		/// startIndex 3 gives the default. BitConverter reads in the machine's byte order.
		/// </summary>
		public static int ToInt32(this byte[] bytes, int startIndex, int defaultValue)
		{
			if (bytes == null) {
				return defaultValue;
			}
			if (startIndex < 0) {
				return defaultValue;
			}
			if (startIndex > bytes.Length - 4) {
				return defaultValue;
			}
			return BitConverter.ToInt32(bytes, startIndex);
		}

		public static uint ToUInt32(this byte[] bytes)
		{
			return bytes.ToUInt32(0,0);
		}

		public static uint ToUInt32(this byte[] bytes, int startIndex)
		{
			return bytes.ToUInt32(startIndex, 0);
		}

		public static uint ToUInt32(this byte[] bytes, int startIndex, uint defaultValue)
		{
			if (bytes == null) {
				return defaultValue;
			}
			if (startIndex < 0) {
				return defaultValue;
			}
			if (startIndex > bytes.Length - 4) {
				return defaultValue;
			}
			return BitConverter.ToUInt32(bytes, startIndex);
		}

		public static short ToInt16(this byte[] bytes)
		{
			return bytes.ToInt16(0,0);
		}

		public static short ToInt16(this byte[] bytes, int startIndex)
		{
			return bytes.ToInt16(startIndex, 0);
		}

		/// <summary>
		/// Needs 2 bytes: a 3-byte array accepts startIndex 0 or 1 and gives defaultValue for 2.
		/// </summary>
		public static short ToInt16(this byte[] bytes, int startIndex, short defaultValue)
		{
			if (bytes == null) {
				return defaultValue;
			}
			if (startIndex < 0) {
				return defaultValue;
			}
			if (startIndex > bytes.Length - 2) {
				return defaultValue;
			}
			return BitConverter.ToInt16(bytes, startIndex);
		}

		public static ushort ToUInt16(this byte[] bytes)
		{
			return bytes.ToUInt16(0,0);
		}

		public static ushort ToUInt16(this byte[] bytes, int startIndex)
		{
			return bytes.ToUInt16(startIndex, 0);
		}

		public static ushort ToUInt16(this byte[] bytes, int startIndex, ushort defaultValue)
		{
			if (bytes == null) {
				return defaultValue;
			}
			if (startIndex < 0) {
				return defaultValue;
			}
			if (startIndex > bytes.Length - 2) {
				return defaultValue;
			}
			return BitConverter.ToUInt16(bytes, startIndex);
		}


		/// <summary>
		/// Builds a fresh TConfig with its parameterless constructor and fills it with
		/// FromConfigBytes.
		/// </summary>
		public static TConfig ToConfig<TConfig>(this byte[] bytes)
			where TConfig : ConfigBase, new()
		{
			var cfg = new TConfig();
			cfg.FromConfigBytes(bytes);
			return cfg;
		}



		/// <summary>
		/// These are implicit widenings, so the result is always 0 to 255.
		/// </summary>
		public static double ToDbl(this byte value)
		{
			return value;
		}

		public static float ToFloat(this byte value)
		{
			return value;
		}

		public static long ToLong(this byte value)
		{
			return value;
		}

		public static int ToInt(this byte value)
		{
			return value;
		}

		public static short ToShort(this byte value)
		{
			return value;
		}

		public static bool IsEven(this byte value)
		{
			return (value % 2) == 0;
		}

		public static bool IsOdd(this byte value)
		{
			return !value.IsEven();
		}

		public static TimeSpan Sec(this byte value)
		{
			return TimeSpan.FromSeconds(value);
		}

		public static TimeSpan Minute(this byte value)
		{
			return TimeSpan.FromMinutes(value);
		}

		public static TimeSpan Hour(this byte value)
		{
			return TimeSpan.FromHours(value);
		}

		public static TimeSpan MSec(this byte value)
		{
			return TimeSpan.FromMilliseconds(value);
		}

		public static TimeSpan Day(this byte value)
		{
			return TimeSpan.FromDays(value);
		}

		public static TimeSpan Week(this byte value)
		{
			// The value is converted to int before multiplying, so 255 weeks becomes 1785 days.
			return TimeSpan.FromDays(value.ToInt() * 7);
		}

		public static TimeSpan Year(this byte value)
		{
			// A year counts as exactly 365 days, so 4 years is 1460 days.
			return TimeSpan.FromDays(value.ToInt() * 365);
		}
	}
}
