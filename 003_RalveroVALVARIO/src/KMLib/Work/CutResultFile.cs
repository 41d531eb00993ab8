/*
 * Base for the result files of one cut: it keys a PathResultFile per path index, holds at most one
 * SQLite connection, and locates the machine's process folders. Derived classes open the database
 * with OpenDb, which does nothing while a connection already exists. Dispose closes that
 * connection first and then each path file. GetQualityDataPath returns the first file found in the
 * first folder under the machine's process directory whose path contains QualityData.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using GalleVio;

#endregion

namespace Ralvero.VALVARIO.KMLib.Work {
public abstract class CutResultFile : IDisposable {
  #region Properties

  public DateTime CutBeginDate { get; }

  public Dictionary<int, PathResultFile> Paths { get; }

  protected SimpleSQLite SQLite { get; set; }

  #endregion Properties

  #region Constructors

  //--------------定型メソッド--------------

  protected CutResultFile(DateTime cutBeginDate) {
    CutBeginDate = cutBeginDate;
    Paths = new Dictionary<int, PathResultFile>();
    SQLite = null;
  }

  #endregion Constructors

  #region Methods

  //--------------インデクサ--------------

  public PathResultFile this[int pathIndex] => Paths[pathIndex];

  /// <summary>
  /// Returns the path with key 0 through ValueOrDefault, whereas the indexer above throws for a
  /// missing key.
  /// </summary>
  public PathResultFile FirstPath => Paths.ValueOrDefault(0);

  //--------------メソッド--------------

  public void Dispose() {
    CloseAll();
  }

  protected void Close() {
    SQLite?.Dispose();
    // Reset to null so that a later OpenDb can open a new connection.
    SQLite = null;
  }

  private void ClosePaths() {
    foreach (var kvp in Paths) {
      kvp.Value.Close();
    }
  }

  public void CloseAll() {
    Close();
    ClosePaths();
  }

  protected void OpenDb(string path, bool readOnly) {
    // Returns without opening when the path is empty, a connection is already open, or a read-only
    // open targets a file that does not exist, so callers must check SQLite afterwards.
    if (path.IsNullOrEmpty()) {
      return;
    }

    if (SQLite != null) {
      return;
    }

    if (readOnly && !File.Exists(path)) {
      return;
    }

    // The folder is created before the connection so that a new database file can be created in
    // it.
    Directory.CreateDirectory(Path.GetDirectoryName(path));
    SQLite = new SimpleSQLite(path);
  }

  public static string GetRootDir(string mcid, DateTime beginDate) =>
    RemoteFolders.McProcess(mcid, beginDate);

  private static List<string> GetCutResultDirectories(
    string mcid, DateTime beginDate) {
    var dir = RemoteFolders.McProcess(mcid, beginDate);
    return App.Service.GetDirectories(dir, "", true);
  }

  public static string GetQualityDataPath(string mcid, DateTime beginDate) {
    var preDir =
      GetCutResultDirectories(mcid, beginDate)
        .FirstOrDefault(x => x.Contains("QualityData"));

    if (preDir.IsNullOrEmpty()) {
      return "";
    }

    var result = App.Service.SearchFileInfos(preDir, true, false);
    // A missing QualityData folder and an empty one both give an empty string.
    if (result.Count <= 0) {
      return "";
    }

    return result.FirstOrDefault().Path;
  }

  #endregion Methods
}
}
