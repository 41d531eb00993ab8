/*
 * Maps one row of the PrgSpan table, which records a program run within a cut, and converts it
 * into a PrgSpan with absolute times.
 */
#region

using System;
using System.Data.Linq.Mapping;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.Enums;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.Operation;
using GalleVio;

#endregion

namespace Ralvero.VALVARIO.KMLib.Work {
[Table(Name = "PrgSpan") ]
internal class PrgSpanDb {
  #region Properties

  /// <summary>
  /// Primary key of the row.
  /// </summary>
  [Column(IsPrimaryKey = true) ]
  public long No { get; set; }

  //主プログラムの開始ミリ秒
  [Column(Name = "BeginMsec", CanBeNull = false) ]
  public long BeginMsec { get; set; }

  //主プログラムの開始ブロック番号
  [Column(Name = "BlockNo", CanBeNull = false) ]
  public long BlockNo { get; set; }

  //実行終了後ミリ秒
  [Column(Name = "EndMsec", CanBeNull = false) ]
  public long EndMsec { get; set; }

  //プログラム名称の使用
  [Column(Name = "PrgNameEnabled", DbType = "INT DEFAULT 0", CanBeNull = false)]
  public long PrgNameEnabled { get; set; }

  //プログラム番号
  [Column(Name = "PrgNo", CanBeNull = false) ]
  public long PrgNo { get; set; }

  /// <summary>
  /// Used as the span's program name only when PrgNameEnabled is 1; it defaults to empty text both
  /// in the table and here.
  /// </summary>
  [Column(Name = "PrgName", DbType = "TEXT DEFAULT ''") ]
  public string PrgName { get; set; } = "";

  /// <summary>
  /// Defaults to 0 in the table for rows that lack it.
  /// </summary>
  [Column(Name = "LogNo", DbType = "INT DEFAULT 0", CanBeNull = false)]
  public long LogNo { get; set; }

  [Column(Name = "PersonId", DbType = "TEXT DEFAULT ''")]
  public string PersonId { get; set; } = "";

  //サブプログラム名称
  [Column(Name = "SubProcessName", DbType = "TEXT DEFAULT ''")]
  public string SubProcessName { get; set; } = "";

  #endregion Properties

  #region Methods

  /// <summary>
  /// Times are stored as milliseconds from the cut start, so BeginMsec 1500 with a start of
  /// 10:00:00 gives a begin of 10:00:01.5. The name is the formatted program number unless
  /// PrgNameEnabled is 1, in which case the stored name is used. The long values are narrowed to
  /// int with casts, and null texts become empty.
  /// </summary>
  public PrgSpan ToPrgSpan(DateTime cutBeginDate) {
    var item = new PrgSpan();

    item.PrgName = McPrgFuncs.PrgNoToStr(PrgNo.ToInt());

    if (PrgNameEnabled == 1) {
      item.PrgName = PrgName;
    }

    item.LogNo = (int)LogNo;
    item.BlockNo = (int)BlockNo;
    item.BeginDate = cutBeginDate.AddMilliseconds(BeginMsec);
    item.EndDate = cutBeginDate.AddMilliseconds(EndMsec);

    item.PersonId = PersonId ?? "";
    item.SubProcessName = SubProcessName ?? "";

    return item;
  }

  #endregion Methods
}
}
