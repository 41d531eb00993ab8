using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
  /// <summary>
  /// Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrlsの<see cref="ComboBox" />のためのＭｉｘＩｎ。
  /// </summary>
  public static class ComboBoxMixIn
  {
    /// <summary>
    /// ボックスに表示するリストと選択状態を同時にセットします。
    /// </summary>
    /// <remarks>
    /// <para>
    /// 指定するリストのサイズが０の場合、指定する選択アイテムは同じくｎｕｌｌでなければなりません。
    /// </para><para>
    /// 指定するリストのサイズが０以上の場合、指定する選択アイテムがが指定するリスト内にない場合は、旧ArgumentExceptionを投げます。
    /// </para></remarks>
    /// <typeparam name="T">アイテムの型</typeparam>
    /// <param name="cbx">指定コンボボックス</param>
    /// <param name="item">指定するリストから選択するアイテム</param>
    /// <param name="items">指定するアイテムリスト</param>
    /// <param name="itemNameConvertFunc">出力する文字列への変換関数</param>
    public static void SelectItem<T>(this ComboBox cbx, T item, IList<T> items, System.Func<T, string> itemNameConvertFunc)
    {
      // The list is filled before the selection is made, so the item must already be among the new
      // entries when it is selected.
      Ralvero.Common.UI.ComboBoxMixIn.Set(cbx.Items, items, itemNameConvertFunc);
      Ralvero.Common.UI.ComboBoxMixIn.SelectItem(cbx, item);
    }
  }

  /// <summary>
  /// Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrlsの<see cref="TextBox" />のためのＭｉｘＩｎ。
  /// </summary>
  public static class TextBoxMixIn
  {
    /// <summary>
    /// 指定した<see cref="TextBox" />に入力された文字列を表示するのに必要な適切な高さを計算します。
    /// </summary>
    /// <param name="tbx">指定コントロール</param>
    /// <returns>適切なサイズを示す高さ。</returns>
    public static int CalcPreferredHeight(this TextBox tbx)
    {
      // Builds one numbered line per actual display line. With three lines this gives "1\n2\n3",
      // so the measured height follows the line count and not the wrapped content.
      string[] numStrs = tbx.CalcActualLineNum().Times(x => string.Format("{0}", x));

      // The two trailing newlines add two blank lines of room below the text.
      string text = numStrs.JoinStr("\n") + "\n\n";
      return tbx.Font.PreferredSize(text).Height;
    }

    /// <summary>
    /// 指定した<see cref="Label" />テキストを表示するのに必要な適切な高さを計算します。
    /// </summary>
    /// <param name="lbl">指定コントロール</param>
    /// <returns>適切なサイズを示す高さ。</returns>
    public static int CalcPreferredHeight(this Label lbl)
    {
      // The same two-blank-line margin as the text box, measured on the label's own text and font.
      return lbl.Font.PreferredSize(lbl.Text + "\n\n").Height;
    }
  }
}
