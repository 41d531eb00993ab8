/*
 * A WPF markup extension that resolves numbered strings, optionally from a named section, by
 * handing the base class App.ResStr, which is read again on each access.
 */
using GalleVio;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.KMLib {
  /// <summary> Appの文字列リソースを参照するマークアップ拡張 </summary>
  public class ResStrExtension : Ralvero.Common.Wpf.ResStrExtensionBase {

    public ResStrExtension( int no ) : base( no ) { }

    public ResStrExtension( int no, string section ) : base( no, section ) { }

    protected override Common.ResString ResString {
      get { return App.ResStr; }
    }
  }
}
