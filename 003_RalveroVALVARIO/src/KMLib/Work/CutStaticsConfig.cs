/*
 * Holds job conversion settings and load statistics. JobConversionConfig loads CSV rows into items
 * that carry a command, a sub-command, Japanese and English text and a regex flag. LoadStatics
 * pairs a run's identification with a LoadStaticsValue of maximum and average load, and it
 * converts to and from the service's Stat records. LoadStaticsList.Read fetches those records per
 * path from App.Service for a date range, converts them and joins them into its items.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Enums;
using GalleVio;
using GalleVio.Enums;
using GalleVio.LoadViews;
using GalleVio.ServiceArgses;

#endregion

namespace Ralvero.VALVARIO.KMLib.Work {
internal class JobConversionConfig : List<JobConversionConfigItem> {
  #region Methods

  public void Read() {
    // Reads Resources\JobConversion.csv from the directory of the executable.
    Read(
      App.ExePath
        .ToDir()
        .GetFile("Resources\\JobConversion.csv"));
  }

  public void Read(FileInfo file) {
    try {
      // The list is cleared first, so a missing file leaves it empty. Any error while reading is
      // recorded with App.SetErr and also leaves the list empty rather than partly filled.
      Clear();

      if (file == null || !file.Exists) {
        return;
      }

      var csv = new Csv {
        Encoding = System.Text.Encoding.UTF8
      };

      csv.Read(file);

      foreach (var line in csv) {
        // Rows with one column or none are skipped, and missing later columns fall back to empty
        // text. Column five marks a regex only when it is exactly 1: a row A,B gives Command A,
        // SubCommand B, empty Jp and En, and IsRegex false.
        if (line.Count <= 1) {
          continue;
        }

        var jcci = new JobConversionConfigItem();
        jcci.Command = line.ValueOrDefault(0, "");
        jcci.SubCommand = line.ValueOrDefault(1, "");
        jcci.Jp = line.ValueOrDefault(2, "");
        jcci.En = line.ValueOrDefault(3, "");
        jcci.IsRegex = line.ValueOrDefault(4, "0") == "1";
        Add(jcci);
      }
    } catch (Exception ex) {
      App.SetErr(ex);
      Clear();
    }
  }

  #endregion Methods
}

internal class JobConversionConfigItem {
  #region Properties

  public bool IsRegex { get; set; }

  public string Command { get; set; } = "";

  public string SubCommand { get; set; } = "";

  public string Jp { get; set; } = "";

  public string En { get; set; } = "";

  #endregion Properties
}

//負荷統計ビュー値オブジェクト
public class LoadStaticsValue : IComparable<LoadStaticsValue> {
  #region Properties

  //平均負荷
  public double Ave { get; set; }

  //最大負荷
  public double Max { get; set; }

  #endregion Properties

  #region Methods

  //比較
  public int CompareTo(LoadStaticsValue other) {
    // Orders by maximum load, and by average only when the maximums are equal; other must not be
    // null.
    var num = Max.CompareTo(other.Max);
    if (num == 0) {
      num = Ave.CompareTo(other.Ave);
    }

    return num;
  }

  //オブジェクトのコピーを生成する
  public LoadStaticsValue Clone() {
    return new LoadStaticsValue {
      Max = Max,
      Ave = Ave
    };
  }

  #endregion Methods
}

//負荷統計ビュー集約
//集約ルート
public class LoadStatics
 : Aggregate<
   LoadStatics,
   LoadStaticsValue> {
  #region Constructors

  //コンストラクタ
  public LoadStatics() {
    Value = new LoadStaticsValue();
  }

  #endregion Constructors

  #region Methods

  //オブジェクトを返すために、値オブジェクトをクローン
  protected override LoadStaticsValue CloneValue() {
    //値オブジェクトをクローン
    return Value.Clone();
  }

  //値オブジェクトを結合する
  public override void JoinValue(LoadStatics item) {
    // Joining keeps the larger of each field, so the joined average is the highest average, not a
    // mean of the two.
    Value.Max = Math.Max(Value.Max, item.Value.Max);
    Value.Ave = Math.Max(Value.Ave, item.Value.Ave);
  }

  /// <summary>
  /// Maps field for field onto the service's Stat record, and FromPipeStat below does the reverse.
  /// </summary>
  public Stat ToPipeStat() {
    return new Stat {
      OperationType = Type,
      BeginDate = BeginDate,
      CutBeginDate = CutBeginDate,
      MainPrgName = MainPrgName,
      ToolNo = ToolNo,
      Max = Value.Max,
      Ave = Value.Ave
    };
  }

  public static LoadStatics FromPipeStat(Stat s) {
    return new LoadStatics {
      Type = s.OperationType,
      BeginDate = s.BeginDate,
      CutBeginDate = s.CutBeginDate,
      MainPrgName = s.MainPrgName,
      ToolNo = s.ToolNo,
      Value = {
        Max = s.Max,
        Ave = s.Ave
      }
    };
  }

  #endregion Methods
}

//負荷統計ビューのリスト
public class LoadStaticsList
 : Aggregates<LoadStaticsList,
   LoadStatics,
   LoadStaticsValue> {
  #region Properties

  public LoadMeasValueType ValueType { get; set; }

  #endregion Properties

  #region Methods

  private static List<string> GetReadFileList(LoadResultConfig config,
    List<DateTime> dates) {
    //負荷データファイル
    //総負荷データファイル
    var paths = new List<string>();
    foreach (var preDate in dates) {
      // For each date and each path index from 0 to App.MaxPath - 1, both the Data and the General
      // database paths are added, so two dates with MaxPath 2 give eight paths.
      for (var i = 0; i < App.MaxPath; ++i) {
        var dataPath =
          RemoteFiles.McProcess(config.TargetMc.McId, preDate, i, "Data",
            "db");

        paths.Add(dataPath);

        var genePath =
          RemoteFiles.McProcess(
            config.TargetMc.McId, preDate, i, "General", "db");

        paths.Add(genePath);
      }
    }

    return paths;
  }

  public override void Read(LoadResultConfig config) {
    // The load work is handed to Skin.Option together with a wrapper that shows progress under the
    // first CutForceStatics string, on the condition ProgressCount <= 0.
    Skin.Option(Skin.ProgressCount <= 0,
      act => Skin.Progress(ResStr(1), act),
      () => {
        _PathItems.Clear();

        // The start is cut to midnight of the begin day, while the end keeps its time of day.
        var args = new LoadViewsArgs {
          StartDate = config.BeginDate.Date,
          EndDate = config.EndDate,
          McId = config.TargetMc.McId,
          AggType = config.AggregateType
        };

        var dat = App.Service.GetLoadViewData(args);
        foreach (var i in dat.Values.Keys.ToList()) {
          // Each path key in the service data is registered before its Stat records are converted
          // and appended.
          AddPathKey(i);

          _PathItems[i].AddRange(
              dat.Values[i]
             .Select(LoadStatics.FromPipeStat));
        }

        ValueType = dat.MeasValueType;
        // Once all paths are loaded, ValueType is taken from the service data and the joined
        // result replaces the items.
        CopyItemsFrom(Join(false, false, false, false, false, false, false, false));
      });
  }

  public override LoadStaticsList CloneWithoutItems() {
    // Copies ValueType onto the clone that the base class returns without items.
    var result = base.CloneWithoutItems();
    result.ValueType = ValueType;
    return result;
  }

  /// <summary>
  /// Looks up numbered strings in the CutForceStatics resource group.
  /// </summary>
  private static string ResStr(int no) {
    return App.ResStr.Get("CutForceStatics", no);
  }

  #endregion Methods
}
}
