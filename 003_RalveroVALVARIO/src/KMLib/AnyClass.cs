/*
 * Gathers static helpers for a desktop tool: unit conversion between millimetres, inches, metres
 * and yards, Excel output through EPPlus, sizing of grid and combo box columns, merging of INI
 * files from the app-data and executable folders with a change log, JSON dumps of object
 * properties, and MP4 encoding through an external ffmpeg process. The class keeps its conversion
 * factors and DefaultLanguage in static state set once by the static constructor. Most helpers are
 * independent and need no call order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.Data.EPPlus;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Work;
using GalleVio;
using GalleVio.Enums;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using OfficeOpenXml;
using Steema.TeeChart;
namespace Ralvero.VALVARIO.KMLib
{
	public static class AnyClass
	{
		/// <summary>
		/// Multiplier from millimetres to inches, so 25.4 mm * 0.0393701 gives about 1.0 inch; the
		/// inverse conversions divide by it.
		/// </summary>
		private static double MmToInchValue;

		private static double MeterToYardValue;

		public static string DefaultLanguage
		{
			get;
			set;
		}

		/// <summary>
		/// DefaultLanguage is taken from the culture in force when the type first initialises, so a
		/// later InitCulture call on this class does not change it.
		/// </summary>
		static AnyClass()
		{
			MmToInchValue = 0.0393701;
			MeterToYardValue = 1.0936;
			DefaultLanguage = Ralvero.Common.Data.CultureInfoMixIn.IsJapan(System.Globalization.CultureInfo.CurrentCulture) ? "JP" : "EN";
		}

		/// <summary>
		/// Reads the code lines stored for the given path index and program name and writes them as
		/// one column, as the list overload does.
		/// </summary>
		public static void WriteProgram(OfficeOpenXml.ExcelWorksheet sheet, Ralvero.VALVARIO.KMLib.Work.ICutResult res, string prgName, int pathIndex)
		{
			WriteProgram(sheet, prgName, System.Linq.Enumerable.ToList<string>(res.PrgCodes[pathIndex][prgName]));
		}

		/// <summary>
		/// Converts only when the unit is not MM; with MM the value comes back unchanged.
		/// </summary>
		public static double MmToInch(this GalleVio.Enums.LengthUnitType type, double mmValue)
		{
			return (!type.Equals(GalleVio.Enums.LengthUnitType.MM)) ? MmToInch(mmValue) : mmValue;
		}

		/// <summary>
		/// With MM the value is returned as given; otherwise 100 m becomes 100 * 1.0936 = 109.36
		/// yd.
		/// </summary>
		public static double MeterToYard(this GalleVio.Enums.LengthUnitType type, double meterValue)
		{
			return type.Equals(GalleVio.Enums.LengthUnitType.MM) ? meterValue : (meterValue * MeterToYardValue);
		}

		public static double InchToMm(this GalleVio.Enums.LengthUnitType type, double baseValue)
		{
			return type.Equals(GalleVio.Enums.LengthUnitType.MM) ? baseValue : InchToMm(baseValue);
		}

		/// <summary>
		/// Divides by the inch factor, so 1 inch gives about 25.4 mm.
		/// </summary>
		public static double InchToMm(double inchValue)
		{
			return inchValue / MmToInchValue;
		}

		public static double MmToInch(double mmValue)
		{
			return mmValue * MmToInchValue;
		}

		public static double YardToMeter(double yardValue)
		{
			return yardValue / MeterToYardValue;
		}

		/// <summary>
		/// The sheet is renamed to the program name, then the codes go into an N-by-1 array written
		/// from cell (1,1) down column A, one line per row.
		/// </summary>
		public static void WriteProgram(OfficeOpenXml.ExcelWorksheet sheet, string prgName, System.Collections.Generic.List<string> codes)
		{
			Ralvero.Common.Data.EPPlus.EPPlusMixIn.SetName(sheet, prgName);
			object[,] arr = new object[codes.Count, 1];
			for (int i = 0; i < arr.GetLength(0); i++)
			{
				arr[i, 0] = codes[i];
			}
			Ralvero.Common.Data.EPPlus.EPPlusMixIn.WriteRange(sheet, 1, 1, arr);
		}

		/// <summary>
		/// Width is the widest label as drawn in the grid's font plus offset pixels. With
		/// minIsCurrentWidth the column only grows, never shrinks.
		/// </summary>
		public static void DgvResize(this System.Windows.Forms.DataGridView dgv, System.Windows.Forms.DataGridViewColumn clm, System.Collections.Generic.IEnumerable<string> lbls, bool minIsCurrentWidth = true, int offset = 20)
		{
			int width = Ralvero.Common.Data.FontMixIn.MaxPreferredWidth(dgv.Font, lbls) + offset;
			if (minIsCurrentWidth)
			{
				clm.Width = System.Math.Max(width, clm.Width);
			}
			else
			{
				clm.Width = width;
			}
		}

		public static Steema.TeeChart.Styles.StringList ListToStringList(System.Collections.Generic.List<string> labels)
		{
			Steema.TeeChart.Styles.StringList list = new Steema.TeeChart.Styles.StringList();
			foreach (string label in labels)
			{
				list.Add(label);
			}
			return list;
		}

		/// <summary>
		/// Sets the Japan culture for the current thread and as the default for threads created
		/// afterwards.
		/// </summary>
		public static void InitCulture()
		{
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = Ralvero.Common.Data.CultureInfoMixIn.Japan;
			System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = Ralvero.Common.Data.CultureInfoMixIn.Japan;
			Ralvero.Common.Data.Current.Thread.CurrentCulture = Ralvero.Common.Data.CultureInfoMixIn.Japan;
			Ralvero.Common.Data.Current.Thread.CurrentUICulture = Ralvero.Common.Data.CultureInfoMixIn.Japan;
		}

		/// <summary>
		/// The inner block merges the executable folder's addition INI into the app-data copy,
		/// logging that file's state, then merges the default INI the same way without a log. Both
		/// steps run only when ini has a file path. Afterwards the main ini is joined with both
		/// folders, app-data first.
		/// </summary>
		public static void JoinIni(Ralvero.Common.Data.IniBase ini, string appDataPath, string exePath)
		{
			Ralvero.Common.Data.Skin.ExceptionResult(delegate
			{
				Ralvero.Common.Data.Skin.Dispose(delegate(Ralvero.Common.Data.DisposableManager dis)
				{
					if (ini.HasFilePath)
					{
						// Each INI is registered with the disposable manager so it is released
						// when the block ends.
						Ralvero.Common.Data.IniBase appDataAddIni = dis.Add<Ralvero.Common.Data.IniBase>(Ralvero.Common.Data.AdditionIni.GetAdditionIni(ini, appDataPath));
						Ralvero.Common.Data.IniBase exeAddIni = dis.Add<Ralvero.Common.Data.IniBase>(Ralvero.Common.Data.AdditionIni.GetAdditionIni(ini, exePath));
						if (exeAddIni.ExistsFile)
						{
							Ralvero.VALVARIO.KMLib.AnyClass.WriteFileUpdateLog(Ralvero.Common.Data.StringMixIn.ToFile(appDataAddIni.FilePath), delegate
							{
								Ralvero.Common.Data.IniBase.Join(appDataAddIni, exeAddIni, false);
								appDataAddIni.Dispose();
							});
						}
						Ralvero.Common.Data.IniBase appDataDefaultIni = dis.Add<Ralvero.Common.Data.IniBase>(Ralvero.Common.Data.AdditionIni.GetDefaultIni(ini, appDataPath));
						Ralvero.Common.Data.IniBase exeDefaultIni = dis.Add<Ralvero.Common.Data.IniBase>(Ralvero.Common.Data.AdditionIni.GetDefaultIni(ini, exePath));
						if (exeDefaultIni.ExistsFile)
						{
							Ralvero.Common.Data.IniBase.Join(appDataDefaultIni, exeDefaultIni, false);
						}
					}
				});
			});
			Ralvero.Common.Data.AdditionIni.Join(ini, appDataPath);
			Ralvero.Common.Data.AdditionIni.Join(ini, exePath);
		}

		/// <summary>
		/// Builds one comma-separated log line: a timestamp, then exists, length, creation time and
		/// last-write time before the action, then the same four after it. Missing-file fields are
		/// empty.
		/// </summary>
		private static void WriteFileUpdateLog(System.IO.FileInfo targetFile, System.Action action)
		{
			System.IO.FileInfo beforeFile = Ralvero.Common.Data.FileInfoMixIn.Clone(targetFile);
			System.Collections.Generic.List<string> cs = Ralvero.Common.Data.List.New<string>(Ralvero.Common.Data.DateTimeMixIn.ToYYYYMMDD_HHMMSSFFF(System.DateTime.Now, false));
			Ralvero.Common.Data.ICollectionMixIn.Add<string>(cs, beforeFile.Exists);
			Ralvero.Common.Data.ICollectionMixIn.Add<string>(cs, beforeFile.Exists ? ((object)beforeFile.Length) : "");
			cs.Add((!beforeFile.Exists) ? "" : Ralvero.Common.Data.DateTimeMixIn.ToYYMMDD_HHMMSS(beforeFile.CreationTime, false));
			cs.Add((!beforeFile.Exists) ? "" : Ralvero.Common.Data.DateTimeMixIn.ToYYMMDD_HHMMSS(beforeFile.LastWriteTime, false));
			action();
			System.IO.FileInfo afterFile = Ralvero.Common.Data.FileInfoMixIn.Clone(targetFile);
			Ralvero.Common.Data.ICollectionMixIn.Add<string>(cs, afterFile.Exists);
			Ralvero.Common.Data.ICollectionMixIn.Add<string>(cs, afterFile.Exists ? ((object)afterFile.Length) : "");
			cs.Add((!afterFile.Exists) ? "" : Ralvero.Common.Data.DateTimeMixIn.ToYYMMDD_HHMMSS(afterFile.CreationTime, false));
			cs.Add((!afterFile.Exists) ? "" : Ralvero.Common.Data.DateTimeMixIn.ToYYMMDD_HHMMSS(afterFile.LastWriteTime, false));
			// The log sits beside the target, named as the target plus ".log".
			System.IO.FileInfo logFile = Ralvero.Common.Data.FileInfoMixIn.ChangeName(targetFile, targetFile.Name + ".log");
			string logLastLine = logFile.Exists ? Ralvero.Common.Data.IEnumerableMixIn.LastOrDefault<string>(Ralvero.Common.Data.FileInfoMixIn.ReadAllLines(logFile), "") : "";
			string logLine = Ralvero.Common.Data.IListMixIn.JoinStr<string>(cs, ",");
			// Everything after the first comma, the before and after state, is compared with the
			// last log line. An identical state is not logged again even though the timestamp
			// differs.
			if (Ralvero.Common.Data.StringMixIn.SplitTwo(logLine, ',').Item2 == Ralvero.Common.Data.StringMixIn.SplitTwo(logLastLine, ',').Item2)
			{
				return;
			}
			// A line break is written only between entries, so a new log has no leading blank
			// line.
			if (logFile.Exists)
			{
				Ralvero.Common.Data.FileInfoMixIn.AppendAllText(logFile, "\r\n");
			}
			Ralvero.Common.Data.FileInfoMixIn.AppendAllText(logFile, logLine);
		}

		public static bool IsIxberiaDomain
		{
			get
			{
				// Compares the machine's network domain name with one fixed domain, ignoring case.
				return Ralvero.Common.Data.StringMixIn.EqualsIgnoreCase(System.Net.NetworkInformation.IPGlobalProperties.GetIPGlobalProperties().DomainName, "dir.corp.example");
			}
		}

		/// <summary>
		/// Replaces the caller's list with the result of the dialog overload.
		/// </summary>
		public static void SelectItems<TValue>(System.Windows.Forms.IWin32Window owner, string name, ref System.Collections.Generic.List<TValue> items, System.Func<System.Collections.Generic.List<TValue>, bool> validateFunc = null)
		{
			items = Ralvero.VALVARIO.KMLib.AnyClass.SelectItems<TValue>(owner, name, items, validateFunc);
		}

		/// <summary>
		/// A null result from the dialog is treated as cancel and returns a copy of the original
		/// items. For string items, null or whitespace-only entries are removed from the edited
		/// list.
		/// </summary>
		public static System.Collections.Generic.List<TValue> SelectItems<TValue>(System.Windows.Forms.IWin32Window owner, string name, System.Collections.Generic.List<TValue> items, System.Func<System.Collections.Generic.List<TValue>, bool> validateFunc = null)
		{
			if (validateFunc == null)
			{
				validateFunc = ((System.Collections.Generic.List<TValue> _) => true);
			}
			System.Collections.Generic.List<TValue> afterData = Ralvero.VALVARIO.KMLib.Forms.InputDataGridViewForm<TValue>.Show(owner, name, items, validateFunc);
			if (afterData == null)
			{
				return System.Linq.Enumerable.ToList<TValue>(items);
			}
			if (typeof(TValue) == typeof(string))
			{
				afterData = System.Linq.Enumerable.ToList<TValue>(System.Linq.Enumerable.Cast<TValue>(Ralvero.Common.Data.StringMixIn.RemoveNullOrWhiteSpace(System.Linq.Enumerable.Cast<string>(afterData))));
			}
			return afterData;
		}

		/// <summary>
		/// Errors during serialisation yield an empty string.
		/// </summary>
		public static string GetJsonStr(object obj)
		{
			return Ralvero.Common.Data.Skin.ExceptionIgnore<string>("", delegate
			{
				if (obj == null)
				{
					return "";
				}
				System.Runtime.Serialization.Json.DataContractJsonSerializerSettings sets = new System.Runtime.Serialization.Json.DataContractJsonSerializerSettings
				{
					DateTimeFormat = new System.Runtime.Serialization.DateTimeFormat("yyyy/MM/dd HH:mm:ss.fff")
				};
				// Each non-null public property is serialised on its own with
				// DataContractJsonSerializer, using the fixed date format. It is then reparsed and
				// reindented with Json.NET. Null properties are left out.
				System.Collections.Generic.Dictionary<string, string> dict = new System.Collections.Generic.Dictionary<string, string>();
				System.Reflection.PropertyInfo[] properties = obj.GetType().GetProperties();
				foreach (System.Reflection.PropertyInfo property in properties)
				{
					object value = property.GetValue(obj);
					if (value != null)
					{
						byte[] bytes;
						System.Runtime.Serialization.Json.DataContractJsonSerializer j = new System.Runtime.Serialization.Json.DataContractJsonSerializer(value.GetType(), sets);
						using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
						{
							j.WriteObject(memory, value);
							memory.Position = 0L;
							bytes = memory.ToArray();
						}
						object jobj = Newtonsoft.Json.JsonConvert.DeserializeObject(Ralvero.Common.Data.ByteMixIn.DecodeToStr(bytes));
						dict.Add(property.Name, Newtonsoft.Json.JsonConvert.SerializeObject(jobj, Newtonsoft.Json.Formatting.Indented));
					}
				}
				// Pairs are joined as "\"Name\": json" with ",\n"; no enclosing braces are added.
				return Ralvero.Common.Data.IListMixIn.JoinStr<System.Collections.Generic.KeyValuePair<string, string>>(dict, ",\n", (System.Collections.Generic.KeyValuePair<string, string> item) => "\"" + item.Key + "\": " + item.Value);
			});
		}

		/// <summary>
		/// Counts whole calendar days inclusive of both ends and adds i days to start, so start's
		/// time of day is kept. A start two calendar days before end gives three entries.
		/// </summary>
		public static System.Collections.Generic.List<System.DateTime> GetDayRange(System.DateTime start, System.DateTime end)
		{
			return Ralvero.Common.Data.IEnumerableMixIn.ToList<int, System.DateTime>(Ralvero.Common.Data.IntMixIn.Times(Ralvero.Common.Data.DoubleMixIn.ToInt((end.Date - start.Date + Ralvero.Common.Data.IntMixIn.Day(1)).TotalDays)), (int i) => start + Ralvero.Common.Data.IntMixIn.Day(i));
		}

		/// <summary>
		/// True when the CPU name contains "Celeron" or "Atom" in any letter case.
		/// </summary>
		public static bool CpuIsLowSpec()
		{
			return System.Linq.Enumerable.Any<string>(new string[2]
			{
				"Celeron",
				"Atom"
			}, (string x) => Ralvero.Common.Data.StringMixIn.ContainsIgnoreCase(Ralvero.Common.Data.SystemInfo.CpuName, x));
		}

		/// <summary>
		/// Uses the same widest-item-plus-20-pixels rule as DgvResize's default.
		/// </summary>
		public static void SetAutoWidth(this System.Windows.Forms.ComboBox ctrl)
		{
			System.Collections.Generic.List<string> texts = new System.Collections.Generic.List<string>();
			foreach (object item in ctrl.Items)
			{
				texts.Add(item.ToString());
			}
			ctrl.Width = Ralvero.Common.Data.FontMixIn.MaxPreferredWidth(ctrl.Font, texts) + 20;
		}

		/// <summary>
		/// Every call targets the same Excel\Temp.xlsx under the app temp folder, and the folder is
		/// created first so the write has a directory.
		/// </summary>
		public static void WriteTempExcel(System.Action<OfficeOpenXml.ExcelWorkbook> action, string templatePath = "", Ralvero.Common.Data.ICancellationPending cancel = null, bool doCalculate = true)
		{
			System.IO.FileInfo file = Ralvero.Common.Data.DirectoryInfoMixIn.GetFile(Ralvero.Common.Data.StringMixIn.ToDir(App.TempDir), "Excel\\Temp.xlsx");
			file.Directory.Create();
			Ralvero.Common.Data.EPPlus.ExcelEPPlus.Write(file.FullName, templatePath, doCalculate, cancel, action);
		}

		/// <summary>
		/// Returns true only when ffmpeg exits with code 0 within five minutes. Any exception is
		/// reported through App.SetErr and yields false.
		/// </summary>
		public static bool CreateMp4(System.IO.FileInfo ffmpegFile, System.IO.DirectoryInfo dir, string mp4FileName, string imageFileName, int fps, int frameRateK)
		{
			System.Diagnostics.Process process = null;
			try
			{
				System.IO.FileInfo mp4File = Ralvero.Common.Data.DirectoryInfoMixIn.GetFile(dir, mp4FileName);
				Ralvero.Common.Data.Skin.ExceptionResult(delegate
				{
					// Deleting the old output is retried up to 10 times, each try waiting one
					// second first. This allows time for a file still held by another process.
					Ralvero.Common.Data.Skin.Retry(10, (System.Action)delegate
					{
						Ralvero.Common.Data.TimeSpanMixIn.Sleep(Ralvero.Common.Data.IntMixIn.Sec(1));
						mp4File.Delete();
					});
				});
				mp4File.Refresh();
				// If the old file could not be removed, encoding is not started.
				if (mp4File.Exists)
				{
					return false;
				}
				System.Diagnostics.ProcessStartInfo psInfo = new System.Diagnostics.ProcessStartInfo
				{
					WorkingDirectory = dir.FullName,
					FileName = ffmpegFile.FullName,
					CreateNoWindow = true,
					UseShellExecute = false
				};
				// For fps 10 and frameRateK 2000 the arguments start "-r 10 -i" and set "-b
				// 2000k". The image name is passed as ffmpeg's input pattern, and output is H.264
				// with yuv420p pixels.
				psInfo.Arguments = $"-r {fps} -i \"{imageFileName}\" -vcodec libopenh264 -pix_fmt yuv420p -b {frameRateK}k \"{mp4FileName}\"";
				Ralvero.Common.Data.Skin.Log(Ralvero.Common.Data.Current.Method, "Process.Start", (System.Action)delegate
				{
					process = System.Diagnostics.Process.Start(psInfo);
				});
				// The child runs at the same priority class as this process.
				process.PriorityClass = Ralvero.Common.Data.Current.Process.PriorityClass;
				Ralvero.Common.Data.Skin.Log(Ralvero.Common.Data.Current.Method, "Process.Wait", (System.Action)delegate
				{
					// Five minutes is 300000 ms.
					process.WaitForExit(Ralvero.Common.Data.DoubleMixIn.ToInt(Ralvero.Common.Data.IntMixIn.Minute(5).TotalMilliseconds));
				});
				return process.HasExited && process.ExitCode == 0;
			}
			catch (System.Exception e)
			{
				App.SetErr(e);
				return false;
			}
			finally
			{
				// A process still running after the wait or an error is killed, and the kill is
				// logged.
				if (process != null && Ralvero.Common.Data.BoolMixIn.Not(process.HasExited))
				{
					Ralvero.Common.Data.Skin.ExceptionResult(process.Kill);
					App.AddLog(Ralvero.Common.Data.Current.Method, "Process.Kill", false);
				}
			}
		}

		public static bool IsChinaPc()
		{
			// Matches local time zone ids containing "CHINA" in any case, such as "China Standard
			// Time".
			return System.TimeZoneInfo.Local.Id.ToUpper().Contains("CHINA");
		}
	}
	public static class DateTimeMixin
	{
		public static System.DateTime ToUnspecifiedTime(this System.DateTime time)
		{
			// Keeps the same tick count and only relabels the kind, so no time zone shift is
			// applied.
			return new System.DateTime(time.Ticks, System.DateTimeKind.Unspecified);
		}
	}
}
