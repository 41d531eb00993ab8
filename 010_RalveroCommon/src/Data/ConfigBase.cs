/*
 * Abstract base for settings objects that persist through IniBase: subclasses supply ReadInner and
 * WriteInner, and every public Read and Write overload funnels from the default path, to a file
 * path, to an IniBase. On that path the class creates and disposes the ini, saves and restores its
 * Section and SubKey around the subclass hook, and turns exceptions into a false result passed
 * through Err.Common.SetErr. Cloning, copying, comparing, clearing and the byte and string forms
 * all reuse WriteInner and ReadInner through an IniOnMemory instead of field-by-field code.
 * Rewrite wraps a file write with a backup that is moved back if the write fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.UI;

namespace Ralvero.Common.Data
{
	[DataContract]
	public abstract class ConfigBase: ICloneable, INameAndValuesGetMethod
	{
		protected ConfigBase()
		{
			Program.Init();
		}
		/// <summary>
		/// Copies src by writing it into an in-memory ini and reading that back through this
		/// instance's ReadInner.
		/// </summary>
		protected ConfigBase(ConfigBase src)
		{
			this.CopyFrom(src);
		}

		#region Read

		protected abstract bool ReadInner(IniBase ini);

		/// <summary>
		/// Target of the parameterless Read, Write and Rewrite overloads; the value is handed to
		/// CreateIni as is.
		/// </summary>
		protected virtual string DefaultFilePath
		{
			get { return ""; }
		}

		/// <summary>
		/// Override point for the ini type; the Read(string) and Write(string) overloads dispose
		/// the ini when they finish.
		/// </summary>
		protected virtual IniBase CreateIni(string path)
		{
			return IniBase.NewStdIni(path);
		}

		public bool Read()
		{
			try {
				return this.Read(this.DefaultFilePath);
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			}
		}

		public bool Read(FileInfo file)
		{
			return this.Read(file.FullName);
		}

		public bool Read(string path)
		{
			try {
				using (IniBase ini = this.CreateIni(path)) {
					return this.Read(ini);
				}
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			}
		}

		/// <summary>
		/// Section and SubKey are captured before ReadInner and restored in finally, so a section
		/// that a subclass moves to while reading does not leak to the caller, even when ReadInner
		/// throws.
		/// </summary>
		public bool Read(IniBase ini)
		{
			string sec = "";
			string subKey = "";
			try {
				sec = ini.Section;
				subKey = ini.SubKey;
				return this.ReadInner(ini);
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			} finally {
				if (ini != null) {
					ini.SubKey = subKey;
					ini.Section = sec;
				}
			}
		}

		/// <summary>
		/// Runs Read inside ini.DoChild for the given section, so ReadInner works relative to that
		/// child.
		/// </summary>
		public bool ReadChild(IniBase ini, string section = "")
		{
			try {
				return ini.DoChild(section, () => this.Read(ini));
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			}
		}
		#endregion

		#region Write

		protected abstract bool WriteInner(IniBase ini, bool all);

		public bool Write()
		{
			try {
				return this.Write(this.DefaultFilePath);
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			}
		}

		public bool Write(FileInfo file)
		{
			return this.Write(file.FullName);
		}

		public bool Write(string path)
		{
			try {
				using (IniBase ini = this.CreateIni(path)) {
					// File writes pass all as false, while the in-memory copies below pass true;
					// WriteInner decides what the flag changes.
					return this.Write(ini, false);
				}
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			}
		}

		/// <summary>
		/// Same save and restore of Section and SubKey as Read(IniBase), around WriteInner.
		/// </summary>
		public bool Write(IniBase ini, bool all)
		{
			string sec = "";
			string subKey = "";
			try {
				sec = ini.Section;
				subKey = ini.SubKey;
				return this.WriteInner(ini, all);
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			} finally {
				if (ini != null) {
					ini.SubKey = subKey;
					ini.Section = sec;
				}
			}
		}

		public bool Rewrite()
		{
			return this.Rewrite(this.DefaultFilePath);
		}

		public bool Rewrite(FileInfo file)
		{
			return this.Rewrite(file.FullName);
		}

		/// <summary>
		/// Moves an existing file aside before writing, for example "app.ini" to a ToUniqueName
		/// form of "app.ini.bak", deletes that backup after a successful write, and moves it back
		/// over path if anything in the try throws.
		/// </summary>
		public bool Rewrite(string path)
		{
			FileInfo backupFile = null;
			try {
				if (File.Exists(path)) {
					backupFile = path.ToFile();
					backupFile = backupFile.ChangeName(backupFile.Name + ".bak");
					backupFile = backupFile.ToUniqueName();
					path.ToFile().MoveTo(backupFile);	// バックアップ
				}
				// A false result is passed to IfFalseThenException so a failed write reaches the
				// catch and the backup is restored.
				this.Write(path).
					IfFalseThenException();

				backupFile?.Delete();
				return true;
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				if (backupFile != null) {		// 元に戻す
					// Refresh reloads the FileInfo's cached state before the backup is moved back.
					backupFile.Refresh();
					Skin.ExceptionIgnore(() => backupFile.MoveTo(path.ToFile(), true));
				}
				return false;
			}
		}

		public bool WriteChild(IniBase ini, bool all, string section = "")
		{
			try {
				return ini.DoChild(section, () => this.Write(ini, all));
			} catch (Exception ex) {
				Err.Common.SetErr(ex);
				return false;
			}
		}

		#endregion

		#region Clone/Equals

		/// <summary>
		/// Activator.CreateInstance(GetType()) needs a public parameterless constructor on the
		/// derived type, or it throws.
		/// </summary>
		public ConfigBase Clone()
		{
			ConfigBase newThing;
			newThing = (ConfigBase)Activator.CreateInstance(this.GetType());
			newThing.CopyFrom(this);
			return newThing;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Writes config with all set to true into an IniOnMemory and reads it back; either failure
		/// throws a plain Exception.
		/// </summary>
		public virtual void CopyFrom(ConfigBase config)
		{
			IniBase ini = new IniOnMemory();
			if (!config.Write(ini, true)) {
				throw new Exception();
			}
			if (!this.Read(ini)) {
				throw new Exception();
			}
		}

		public bool Equals(ConfigBase config)
		{
			return this.Equals(config, false);
		}

		/// <summary>
		/// Compares serialized forms rather than fields: both configs are written in full to
		/// separate in-memory inis, which are then compared, with writeLog passed through.
		/// </summary>
		public bool Equals(ConfigBase config, bool writeLog)
		{
			var inimemThis = new IniOnMemory();
			if (!this.Write(inimemThis, true)) {
				throw new Exception();
			}
			var inimemOther = new IniOnMemory();
			if (!config.Write(inimemOther, true)) {
				throw new Exception();
			}
			return inimemThis.Equals(inimemOther, writeLog);
		}

		#endregion

		public virtual void Validate()
		{}

		/// <summary>
		/// Reads from an empty IniOnMemory, so each field ends up as whatever ReadInner assigns
		/// when a key is absent; Validate then runs on that result.
		/// </summary>
		public virtual void Clear()
		{
			if (!this.Read(new IniOnMemory())) {
				Err.Common.ThrowException();
			}
			this.Validate();
		}

		private static string ResStr(int no)
		{
			return Program.ResStr.Get("ConfigBase", no);
		}

		/// <summary>
		/// Returns true without prompting when nothing changed; otherwise it asks, and true means
		/// the user chose OK.
		/// </summary>
		public bool ConfirmCancel(ConfigBase oldConfig)
		{
			if (oldConfig.Equals(this))
				return true;
			return this.ConfirmCancel();
		}

		public bool ConfirmCancel()
		{
			return MsgBoxButtonsFunction.IsOk(
				MsgBox.Show(ResStr(1), ResStr(2), MsgBoxButtons.OKCancel, MessageBoxIcon.Warning));
		}

		/// <summary>
		/// ReplaceValueCRLF is applied before serializing, and the From methods apply
		/// RestoreValueCRLF at the matching point.
		/// </summary>
		public byte[] ToConfigBytes()
		{
			var ini = new IniOnMemory();
			this.Write(ini, true);
			ini.ReplaceValueCRLF();
			return ini.ToBytes();
		}

		/// <summary>
		/// Section is set to "" before Read so ReadInner starts from the empty section name, not
		/// whatever FromBytes left current.
		/// </summary>
		public void FromConfigBytes(byte[] bytes)
		{
			var ini = new IniOnMemory();
			ini.FromBytes(bytes);
			ini.RestoreValueCRLF();
			ini.Section = "";
			this.Read(ini);
		}

		public string ToConfigString()
		{
			var ini = new IniOnMemory();
			this.Write(ini, true);
			ini.ReplaceValueCRLF();
			return ini.ToStrings().JoinStr("\n");
		}

		/// <summary>
		/// A null string becomes an empty array, so reading runs against an empty ini.
		/// </summary>
		public void FromConfigString(string str)
		{
			var ini = new IniOnMemory();
			ini.FromStrings((str?.Split('\n')) ?? new string[0]);
			ini.RestoreValueCRLF();
			ini.Section = "";
			this.Read(ini);
		}

		/// <summary>GetNameAndValues with each name put under prefix ("prefix.name").</summary>
		public KeyValueList<string, string> GetNameAndValues(string prefix)
			=> new KeyValueList<string, string>(GetNameAndValues().Select(x => new System.Collections.Generic.KeyValuePair<string, string>(prefix + "." + x.Key, x.Value)));

		/// <summary>
		/// Flattens every section into one list, each key becoming the bracketed section name, a
		/// space and the item key.
		/// </summary>
		public virtual KeyValueList<string, string> GetNameAndValues()
		{
			var ini = new IniOnMemory();
			this.Write(ini, true);

			var kvList = new KeyValueList<string,string>();
			foreach (string section in ini.GetSections()) {
				ini.Section = section;
				kvList.AddRange(
					ini.GetItems().ToDictionary(
						x => section.AddBracket() + " " + x.Key,	// キー追加調整
						x => x.Value
					)
				);
			}
			return kvList;
		}
	}
}
