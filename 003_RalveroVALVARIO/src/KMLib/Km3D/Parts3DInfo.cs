/*
 * Maps 3D model file names to their format by extension and dispatches to the matching
 * Parts3DEntitySource factory. The two FileToEntitySource overloads run inside Skin.LockByStr with
 * the key "Temp3DFilePath". They try the formats in the order STEP, Work, ZIP, EYE, OBJ and return
 * null for any other extension. All extension checks ignore case. CanDownload accepts only the
 * Work extension.
 */
using Ralvero.Common.Data;
using GalleVio;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System;

namespace Ralvero.VALVARIO.KMLib.Km3D
{
    /// <summary>
    /// Km3D操作用のユーティリティ
    /// </summary>
    public static class Parts3DInfo
    {
		#region fields
		/// <summary>
		/// Stepのファイル拡張子の一覧
		/// </summary>
		public readonly static string[] StepExts = new string[] { ".STEP", ".STP" };
		/// <summary>
		/// Workのファイル拡張子
		/// </summary>
		public readonly static string WorkExt = ".WORK";
		/// <summary>
		/// Zipのファイル拡張子
		/// </summary>
		public readonly static string ZipExt = ".ZIP";
		/// <summary>
		/// Eyeのファイル拡張子
		/// </summary>
		public readonly static string EyeExt = ".EYE";
		/// <summary>
		/// Objのファイル拡張子
		/// </summary>
		public readonly static string ObjExt = ".OBJ";
        #endregion
        #region public functions
        /// <summary>
        /// ファイルのエンティティを返す
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tmpFilePath"></param>
        /// <returns></returns>
        public static Parts3DEntitySource FileToEntitySource(ServerFileReadData2 data, string tmpFilePath)
		{
			// The format is decided from the server file's full name, while the content comes from
			// data.Values.
			var fileName = data.File.FullName;
			// The Work branch writes and deletes tmpFilePath, which is why the dispatch runs under
			// the shared "Temp3DFilePath" key. The first matching extension wins.
			return Skin.LockByStr("Temp3DFilePath", () =>
			{
				if (IsStepFile(fileName))
					return Parts3DEntitySource.CreateFromStep(new MemoryStream(data.Values));
				if (IsWorkFile(fileName))
					return Parts3DEntitySource.CreateFromWork(tmpFilePath, data.Values);
				if (IsZipFile(fileName))
					return Parts3DEntitySource.CreateFromZip(new MemoryStream(data.Values));
				if (IsEyeFile(fileName))
					return Parts3DEntitySource.CreateFromEye(new MemoryStream(data.Values));
				if (IsObjFile(fileName))
					return Parts3DEntitySource.CreateFromObj(new MemoryStream(data.Values));
				// An unrecognised extension yields null rather than an exception, so callers must
				// check the result.
				return null;
			});

		}

        /// <summary>
        /// ファイルのエンティティを返す
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
		public static Parts3DEntitySource FileToEntitySource(string filePath)
		{
			// The path overload takes the same lock and follows the same order, but reads the file
			// itself in each factory.
			return Skin.LockByStr("Temp3DFilePath", () =>
			{
				if (IsStepFile(filePath)) { return Parts3DEntitySource.CreateFromStep(filePath); }
				if (IsWorkFile(filePath)) { return Parts3DEntitySource.CreateFromWork(filePath); }
				if (IsZipFile(filePath)) { return Parts3DEntitySource.CreateFromZip(filePath); }
				if (IsEyeFile(filePath)) { return Parts3DEntitySource.CreateFromEye(filePath); }
				if (IsObjFile(filePath)) { return Parts3DEntitySource.CreateFromObj(filePath); }

				return null;
			});

		}

        /// <summary>
        /// Stepであるか
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsStepFile(string fileName)
		{
			var ext = Path.GetExtension(fileName).ToUpper();
			// For example, "part.stp" gives ".STP" and "part.Step" gives ".STEP"; both match. A
			// name without an extension gives "" and matches nothing.
			return StepExts.Any(x => x.EqualsIgnoreCase(ext));
        }
        /// <summary>
        /// Workであるか
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsWorkFile(string fileName)
		{
			return Path.GetExtension(fileName).EqualsIgnoreCase(WorkExt);
		}
        /// <summary>
        /// Zipであるか
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsZipFile(string fileName)
		{
			return Path.GetExtension(fileName).EqualsIgnoreCase(ZipExt);
		}

        /// <summary>
        /// Eyeであるか
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsEyeFile(string fileName)
		{
			return Path.GetExtension(fileName).EqualsIgnoreCase(EyeExt);
		}

        /// <summary>
        /// Objであるか
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsObjFile(string fileName)
		{
			return Path.GetExtension(fileName).EqualsIgnoreCase(ObjExt);
		}

		/// <summary>
		/// ダウンロード可能か(※Work形式のみ可能)
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static bool CanDownload(this string fileName)
		{
			// Only .WORK names are downloadable. For example, "robot.work" returns true and
			// "robot.zip" returns false.
			string[] downloadExtList = new string[] { WorkExt };
			var ext = Path.GetExtension(fileName);
			return downloadExtList.Any(x => x.EqualsIgnoreCase(ext));
		}
        #endregion
    }
}
