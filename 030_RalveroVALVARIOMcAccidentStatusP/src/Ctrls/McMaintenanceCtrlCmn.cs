/*
 * Defines the five modes of the equipment-fault controls and extension methods that classify a
 * mode. IsEditable and IsReadOnly sort each mode into editable or read-only, IsEditAdd picks out
 * the add mode, and GetDocumentFormMode maps a mode to the maintenance document form mode. A
 * private helper fetches numbered resource strings under the "McAccidentCtrl" key.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
  /// <summary>
  /// 設備不具合関連コントロールモード
  /// </summary>
  public enum McAccidentCtrlMode
  {
    /// <summary>作業実績初期（修理依頼書）を追加時は入力可、その他は読み取り専用のモード（Add、Edit、Start、Complete関連コントロール用）</summary>
    EditableWhenAdd = 0,

    /// <summary>作業実績初期（修理依頼書／故障予兆点検記録表）を開始時は入力可、その他は読み取り専用のモード（Add、Edit、Start関連コントロール用）</summary>
    EditableWhenStart = 1,

    /// <summary>作業実績完了（修理報告書／故障予兆点検チェックシート）を完了時は入力可、その他は読み取り専用のモード（Edit、Complete関連コントロール用）</summary>
    EditableWhenComplete = 2,

    /// <summary>読み取り専用で編集不可のモード（View関連コントロール用）</summary>
    ReadOnlyWhenCompleted = 3,

    /// <summary>読み取り専用で省略形の表示・編集不可のモード（View関連コントロール用）</summary>
    ReadOnlyShort = 4
  }

  /// <summary>
  /// <see cref="McAccidentCtrlMode" />のためのＭｉｘＩｎクラス。
  /// </summary>
  public static class McAccidentCtrlModeMixIn
  {
    /// <summary>
    /// 全ての値を、定義順のリストで取得します。
    /// </summary>
    /// <returns>全ての値のリスト。</returns>
    public static List<McAccidentCtrlMode> GetAll()
    {
      return EnumMixIn.GetAll<McAccidentCtrlMode>();
    }

    /// <summary>
    /// 要素の状態が編集可能かどうかを取得します。
    /// </summary>
    /// <param name="mode">要素の状態</param>
    /// <returns>編集可能な場合は、<b>True</b>。</returns>
    public static bool IsEditable(this McAccidentCtrlMode mode)
    {
      // The three Editable modes (values 0–2) return true and both read-only modes return false;
      // the default arm also returns false, so an undefined cast value such as
      // (McAccidentCtrlMode)9 counts as not editable.
      switch (mode)
      {
        case McAccidentCtrlMode.EditableWhenAdd:
        case McAccidentCtrlMode.EditableWhenStart:
        case McAccidentCtrlMode.EditableWhenComplete:
          return true;

        case McAccidentCtrlMode.ReadOnlyWhenCompleted:
        case McAccidentCtrlMode.ReadOnlyShort:
          return false;

        default:
          return false;
      }
    }

    /// <summary>
    /// 要素の状態が読み取り専用かどうかを取得します。
    /// </summary>
    /// <param name="mode">要素の状態</param>
    /// <returns>読み取り専用の場合は、<b>True</b>。</returns>
    public static bool IsReadOnly(this McAccidentCtrlMode mode)
    {
      // For the five defined modes this is the exact opposite of IsEditable, but the default arm
      // also returns false, so an undefined value is neither editable nor read-only and IsReadOnly
      // cannot be replaced by !IsEditable.
      switch (mode)
      {
        case McAccidentCtrlMode.EditableWhenAdd:
        case McAccidentCtrlMode.EditableWhenStart:
        case McAccidentCtrlMode.EditableWhenComplete:
          return false;

        case McAccidentCtrlMode.ReadOnlyWhenCompleted:
        case McAccidentCtrlMode.ReadOnlyShort:
          return true;

        default:
          return false;
      }
    }

    /// <summary>
    /// コントロールの状態がAddBlankかどうかを取得します。
    /// </summary>
    /// <param name="mode">コントロールの状態</param>
    /// <returns>新規追加する場合は、<b>True</b>。</returns>
    public static bool IsEditAdd(this McAccidentCtrlMode mode)
    {
      // Only EditableWhenAdd matches; EditableWhenStart and EditableWhenComplete are editable but
      // return false here.
      return mode == McAccidentCtrlMode.EditableWhenAdd;
    }

    /// <summary>
    /// <see cref="McAccidentCtrlMode" />を<see cref="McMaintenanceDocumentFormMode" />に変換します。
    /// </summary>
    /// <param name="mode">要素の状態</param>
    /// <returns>対応する<see cref="McMaintenanceDocumentFormMode" /></returns>
    public static McMaintenanceDocumentFormMode GetDocumentFormMode(this McAccidentCtrlMode mode)
    {
      // Only the two read-only modes map to view forms: ReadOnlyWhenCompleted gives View and
      // ReadOnlyShort gives ViewDetail.
      switch (mode)
      {
        case McAccidentCtrlMode.ReadOnlyWhenCompleted:
          return McMaintenanceDocumentFormMode.View;

        case McAccidentCtrlMode.ReadOnlyShort:
          return McMaintenanceDocumentFormMode.ViewDetail;

        // All three editable modes and any undefined value fall through to Edit, so a newly added
        // mode gets Edit unless a case is added above.
        default:
          return McMaintenanceDocumentFormMode.Edit;
      }
    }

    /// <summary>
    /// Returns the resource string with the given number from the "McAccidentCtrl" section of the
    /// plugin's resource table.
    /// </summary>
    private static string ResStr(int no)
    {
      return ViewerPlugin.ResStr.Get("McAccidentCtrl", no);
    }
  }
}
