// Stand-in for the Windows API Code Pack dialogs (not available here): the save dialog the
// callers use, shown through the WinForms SaveFileDialog. Only the members the code calls.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs.Controls;

namespace Microsoft.WindowsAPICodePack.Dialogs {
  public enum CommonFileDialogResult { None, Ok, Cancel }

  public class CommonFileDialogFilter {
    public CommonFileDialogFilter(string displayName, string extensionList) {
      DisplayName = displayName;
      ExtensionList = extensionList;
    }
    public string DisplayName { get; }
    public string ExtensionList { get; }
    /// <summary> WinForms filter form: "name|*.a;*.b" </summary>
    internal string ToWinFormsFilter() => DisplayName + "|" + ExtensionList;
  }

  public class CommonSaveFileDialog : IDisposable {
    public CommonSaveFileDialog() { }
    public CommonSaveFileDialog(string name) { Title = name; }

    public string Title { get; set; } = "";
    public Collection<CommonFileDialogFilter> Filters { get; } = new Collection<CommonFileDialogFilter>();
    public CommonFileDialogControlCollection Controls { get; } = new CommonFileDialogControlCollection();
    public bool OverwritePrompt { get; set; }
    public string DefaultExtension { get; set; } = "";
    /// <summary> Adds DefaultExtension even to a name typed with another extension. </summary>
    public bool AlwaysAppendDefaultExtension { get; set; }
    public string DefaultFileName { get; set; } = "";
    public string InitialDirectory { get; set; } = "";
    public string FileName { get; private set; } = "";

    public CommonFileDialogResult ShowDialog() => Show(null);
    public CommonFileDialogResult ShowDialog(IntPtr ownerWindowHandle)
      => Show(ownerWindowHandle == IntPtr.Zero ? null : Control.FromHandle(ownerWindowHandle));

    private CommonFileDialogResult Show(IWin32Window owner) {
      using (var dialog = new SaveFileDialog()) {
        dialog.Title = Title;
        dialog.Filter = string.Join("|", Filters.Select(x => x.ToWinFormsFilter()));
        dialog.OverwritePrompt = OverwritePrompt;
        dialog.DefaultExt = DefaultExtension;
        dialog.AddExtension = DefaultExtension != "";
        dialog.FileName = DefaultFileName;
        dialog.InitialDirectory = InitialDirectory;
        var result = owner == null ? dialog.ShowDialog() : dialog.ShowDialog(owner);
        if (result != DialogResult.OK) { return CommonFileDialogResult.Cancel; }
        FileName = dialog.FileName;
        if (AlwaysAppendDefaultExtension && DefaultExtension != ""
            && !FileName.EndsWith("." + DefaultExtension, StringComparison.OrdinalIgnoreCase)) {
          FileName += "." + DefaultExtension;
        }
        return CommonFileDialogResult.Ok;
      }
    }

    public void Dispose() { }
  }
}

namespace Microsoft.WindowsAPICodePack.Dialogs.Controls {
  public abstract class CommonFileDialogControl {
    protected CommonFileDialogControl(string text) { Text = text; }
    public string Text { get; set; }
  }

  /// <summary> The WinForms save dialog has no place for extra controls: the box keeps the value it is given. </summary>
  public class CommonFileDialogCheckBox : CommonFileDialogControl {
    public CommonFileDialogCheckBox(string text) : base(text) { }
    public CommonFileDialogCheckBox(string text, bool isChecked) : base(text) { IsChecked = isChecked; }
    public bool IsChecked { get; set; }
  }

  public class CommonFileDialogControlCollection : Collection<CommonFileDialogControl> { }
}
