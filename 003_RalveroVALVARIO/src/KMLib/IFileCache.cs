using System.Collections.Generic;

namespace Ralvero.VALVARIO.KMLib {
  /// <summary> サーバファイルのローカルキャッシュ </summary>
  public interface IFileCache {
    /// <summary> ファイルをサーバと比較して、古いものを読み直す。失敗時はfalse。 </summary>
    bool RefreshFiles(List<string> files, bool forceRefresh = false);
  }
}
