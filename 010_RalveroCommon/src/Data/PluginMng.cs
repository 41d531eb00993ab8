/*
 * Loads plugin classes from DLL files, keeps those whose AuthenticationKey matches and whose Init
 * succeeds, and calls Term on all of them before each reload. The folder overload can use a hint
 * file that records each DLL's name, time, size and plugin class names. An unchanged DLL is then
 * loaded without scanning its types, or skipped entirely when it held no plugins. The new hints
 * are written back after each load.
 */
using Ralvero.Common.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Ralvero.Common.Data
{
	/// <summary>
	/// プラグインを管理するクラスです
	/// アプリケーション実行ファイルのフォルダ配下の dllファイルを読み込みます
	/// </summary>
	public class PluginMng
	{
		public ReadOnlyCollection<PluginBase> Plugins { get { return _Plugins.AsReadOnly(); } }
		public string SearchPattern { get; set; } = "*.dll";
		protected List<PluginBase> _Plugins { get; } = new List<PluginBase>();

		/// <summary>
		/// プラグインを読み込みます
		/// </summary>
		/// <param name="folder">プラグインが配置されているフォルダ</param>
		/// <param name="authenticationKey">AuthenticationKeyプラグインプロパティで指定された値が authenticationKeyと一致するもののみ読み込みます。</param>
		public virtual void Init(string folder, string authenticationKey)
		{
			this.Init(folder, authenticationKey, new PluginInitHint());
		}

		/// <summary>
		/// プラグインを読み込みます
		/// </summary>
		/// <param name="folder">プラグインが配置されているフォルダ</param>
		/// <param name="authenticationKey">AuthenticationKeyプラグインプロパティで指定された値が authenticationKeyと一致するもののみ読み込みます。</param>
		public virtual void Init(string folder, string authenticationKey, FileInfo hintFile)
		{
			// Ensures the hint file's folder exists so Write after loading can succeed.
			hintFile.Directory.Create();

			PluginInitHint hint = new PluginInitHint();
			hint.Read(hintFile);

			hint = this.Init(folder, authenticationKey, hint);

			// The file is rewritten with hints for the files just seen only, so entries for
			// removed DLLs disappear.
			hint.Write(hintFile);
		}

		private PluginInitHint Init(string folder, string authenticationKey, PluginInitHint hint)
		{
			return Skin.Log<PluginInitHint>(this.Method("Init"), "", () =>
			{
				PluginInitHint ret = new PluginInitHint();

				this.Term();

				// A missing folder leaves no plugins loaded and yields an empty hint set.
				if (Directory.Exists(folder) == false) return ret;

				// Files are loaded in name order, so plugins appear in Plugins in that order.
				foreach (FileInfo file in folder.ToDir().GetFiles(this.SearchPattern).OrderBy(x => x.Name).ToList())
				{
					PluginFileInitHint fileHint = hint.Files.FirstOrDefault(x => x.FileName == file.Name);

					fileHint = this.Add(file, authenticationKey, fileHint);

					ret.Files.Add(fileHint);
				}

				return ret;
			});
		}

		/// <summary>
		/// プラグインを読み込みます
		/// </summary>
		/// <param name="file">プラグインのファイル</param>
		/// <param name="authenticationKey">AuthenticationKeyプラグインプロパティで指定された値が authenticationKeyと一致するもののみ読み込みます。</param>
		public virtual void Init(FileInfo file, string authenticationKey)
		{
			this.Init(List.New(file), authenticationKey);
		}

		/// <summary>
		/// プラグインを読み込みます
		/// </summary>
		/// <param name="files">プラグインのファイル</param>
		/// <param name="authenticationKey">AuthenticationKeyプラグインプロパティで指定された値が authenticationKeyと一致するもののみ読み込みます。</param>
		public virtual void Init(IEnumerable<FileInfo> files, string authenticationKey)
		{
			// These overloads use no hints, so every file's types are scanned.
			this.Term();

			foreach (FileInfo file in files)
			{
				this.Add(file, authenticationKey, null);
			}
		}

		private PluginFileInitHint Add(FileInfo file, string authenticationKey, PluginFileInitHint hint)
		{
			// If loading throws, the previous hint is returned unchanged, and a new file gets a blank one,
			// so the file is scanned again next time.
			PluginFileInitHint newHint = hint?.CloneAndCast() ?? new PluginFileInitHint();

			Skin.ExceptionIgnore(() =>
			{
				if (file == null || file.Exists == false) return;

				// A file counts as unchanged when its name and size match and its write time is
				// within 2 seconds of the recorded one.
				bool isCached = (hint != null
				&& hint.FileName == file.Name
				&& (hint.Date - file.LastWriteTime).Abs() < 2.Sec()
				&& hint.Length == file.Length);

				// An unchanged file that held no plugin classes is not loaded at all.
				if (isCached && hint.ClassNames.IsNullOrEmpty()) return;

				Log.Add(this.Method("Add"), "AssemblyLoad " + file.Name);

				Assembly asm = Assembly.LoadFrom(file.FullName);

				if (isCached)
				{
					foreach (string className in hint.ClassNames)
					{
						this.Add(className, asm, authenticationKey);
					}
				}
				else
				{
					PluginFileInitHint scanned = new PluginFileInitHint(file);

					foreach (Type t in asm.GetTypes())
					{
						// Only public, concrete subclasses of PluginBase count. Their names become
						// the new hint even when the key check or Init rejects them.
						if (t.IsClass && t.IsPublic && t.IsAbstract == false && t.IsSubclassOf(typeof(PluginBase)))
						{
							string className = t.FullName ?? "";
							scanned.ClassNames.Add(className);

							this.Add(className, asm, authenticationKey);
						}
					}

					newHint = scanned;
				}
			});

			return newHint;
		}

		private void Add(string className, Assembly asm, string authenticationKey)
		{
			PluginBase plugin = asm.CreateInstance(className) as PluginBase;
			// Plugins built for a different key are dropped without calling Init.
			if (plugin.AuthenticationKey != authenticationKey) return;

			Log.Add(this.Method("Add"), plugin.Name);

			try
			{
				if (plugin.Init() == false)
				{
					Log.Add(this.Method("Add"), plugin.Name + " Error");
					return;
				}
			}
			catch (Exception ex)
			{
				// A throwing Init is recorded through Err.Common and the plugin is not added;
				// loading continues with the next class.
				Err.Common.SetErr(ex);
				return;
			}

			this._Plugins.Add(plugin);
		}

		public virtual void Term()
		{
			foreach (var plugin in this._Plugins)
			{
				Log.Add(this.Method("Term"), plugin.Name);

				if (plugin.Term() == false)
				{
					Log.Add(this.Method("Term"), plugin.Name + " Error");
				}
			}

			// The list is emptied even when a plugin's Term reports failure.
			this._Plugins.Clear();
		}
	}
}
