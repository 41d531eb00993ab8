/*
 * Fetches robot program listings (.ls) and the controller's file list over FTP, or from embedded
 * resources when FtpDebug is set. UpdateFtpFileList refreshes FileList in the background at most
 * once an hour unless forced, guarded by a running flag. FixPrgName then uses FileList to expand a
 * base name into a full program name. GetPrg downloads a program through GetPrgArray, which saves
 * the file under SaveDir and reads it back with SJis.Encoding. GetPrg keeps only the /MN section's
 * lines, with their line-number prefix removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.IO;
using System.Threading;


using Ralvero.Common;
using Ralvero.Common.Data;
using static Ralvero.VALVARIO.KMLL.Program;
using Ralvero.VALVARIO.KMLL.Properties;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
  /// <summary>
  /// FTPセッション。
  /// </summary>
  public class FtpSeq
  {
    /// <summary>
    /// 保存ディレクトリ。
    /// </summary>
    public string SaveDir { get; set; }

    /// <summary>
    /// 設定のFTP一時ディレクトリを保存ディレクトリとする。
    /// </summary>
    /// <param name="config"></param>
    public FtpSeq(IFanucRobotConfig config)
    {
      // When FtpTempDir is empty, no directory is created.
      SaveDir = config.FtpTempDir;
      Config = config;
      if (!SaveDir.IsNullOrEmpty())
        Directory.CreateDirectory(SaveDir);
    }

    public IFanucRobotConfig Config { get; set; }

    /// <summary>
    /// プログラム名を指定してプログラム文字列を得る。
    /// すべての行、プログラム行番号とコメント文を表示。
    /// </summary>
    public string[] GetPrg(string prgName)
    {
      // The whole body runs inside Skin.Log. Any exception is passed to SetErr and becomes an
      // empty array.
      return Skin.Log(this.Method(nameof(GetPrg)), "PrgName=" + prgName, () => {
        try
        {
          // A null or empty name returns an empty array without any FTP traffic.
          if (prgName.IsNullOrEmpty())
            return new string[0];

          var res = GetPrgArray(prgName);

          var ret = new List<string>();
          var isTarget = false;
          foreach (var item in res)
          {
            // Lines before "/MN" are skipped, and the "/MN" line itself is excluded. Collection
            // stops at the next line starting with "/". For example, from "/PROG A", "/MN", "   1:
            // J P[1] ;", "/POS", only the third line is kept.
            if (item.StartsWith("/MN"))
            {
              isTarget = true;
              continue;
            }

            if (!isTarget)
              continue;

            if (item.StartsWith("/"))
              break;

            ret.Add(item);
          }

          if (ret.Any())
          {
            for (int i = 0; i < ret.Count; i++)
            {
              // This removes the first 5 characters, so "   1:  J P[1] ;" becomes "  J P[1] ;". A
              // line shorter than 5 characters throws and is caught as an empty result.
              ret[i] = ret[i].Substring(LineNoStrCount); // 行番号文字部分の切り出し。
            }
            // The leading blank entry puts the first program line at index 1.
            ret.Insert(0, "");
          }

          // Each insert shifts later entries, so the checks at 100 and 140 count the marker lines
          // already added before them.
          if (Config.FtpDebug)
          {
            if (ret.ContainsIndex(6))
            {
              ret.Insert(6, "  !DEKIDAKA ;");
            }

            if (ret.ContainsIndex(100))
            {
              ret.Insert(100, $"!DEKIDAKA_NO@{Utils.GetRandom<int>(1000, 1500)}");
            }

            if (ret.ContainsIndex(140))
            {
              ret.Insert(140, "  !DEKIDAKA ;");
            }

          }



          return ret.ToArray();
        }
        catch (Exception e)
        {
          NcLib.Program.SetErr(e);
          return new string[0];
        }
      });
    }

    private void AddLog(string msg)
    {
      NcLib.Program.AddLog("FanucRobot", msg);
    }

    /// <summary>
    /// Width of the line-number prefix that GetPrg strips from each /MN line.
    /// </summary>
    public const int LineNoStrCount = 5;

    /// <summary>
    /// FTP更新間隔。
    /// </summary>
    private TimeSpan FileListUpdateSpan => IntMixIn.Hour(1);

    /// <summary>
    /// FTPで取得したファイル一覧。
    /// </summary>
    private List<string> FileList { get; set; }
    = new List<string>();

    /// <summary>
    /// デバッグモード用の擬似出力データ。
    /// {プログラム名}.ls形式の一覧をセットする。
    /// </summary>
    /// <returns></returns>
    private List<string> GetDebugFileList()
    {

      // Debug file names come from an embedded resource, one per line.
      return Properties.Resources.DebugPrgNames.SplitCRLF().ToList();
    }

    /// <summary>
    /// FTP取得最終日付
    /// </summary>
    private DateTime LastFileListUpdate { get; set; }

    /// <summary>
    /// 対象となる可能性のあるファイル名最小文字数
    /// </summary>

    int TargetFixPrgNameLength => 15;

    /// <summary>
    /// ファイル一覧の更新処理が実行中であるか。
    /// </summary>
    bool RunningRefreshFileListAct { get; set; }

    /// <summary>
    /// 内部情報の更新が必要な場合に非同期で情報を更新する。
    /// </summary>
    /// <param name="forceUpdate">更新間隔を無視して強制更新を行う場合にtrue。</param>
    public void UpdateFtpFileList(bool forceUpdate = false)
    {
      // LastFileListUpdate starts at DateTime.MinValue, so the first call proceeds. After an
      // update at 10:00, calls before 11:00 return here.
      if (!forceUpdate)
      {
        if (LastFileListUpdate.Add(FileListUpdateSpan) > DateTime.Now)
          return;
      }

      // The flag is set before the background work starts and cleared in its finally, so
      // overlapping calls return immediately.
      if (RunningRefreshFileListAct)
        return;
      RunningRefreshFileListAct = true;



      Skin.Async(()=> {

        Skin.Log(this.Method(nameof(UpdateFtpFileList)), "", () => {
          try
          {
            List<string> res;
            if (Config.FtpDebug)
            {
              res = GetDebugFileList();
            }
            else
            {
              // The request targets the root URI; the RETR method set by ConnectFtp is replaced
              // with NLST to list names.
              var request = ConnectFtp();
              request.Method = "NLST";
              using (var response = (FtpWebResponse)request.GetResponse())
              {
                using (var responseStream = response.GetResponseStream())
                {
                  var buffers = new List<byte>();

                  while (true)
                  {
                    var buffer = new byte[1024];

                    // The stream is read in 1024-byte chunks until Read returns 0, and each chunk
                    // is trimmed to the bytes actually read.
                    var len = responseStream.Read(buffer, 0, buffer.Length);
                    if (len == 0)
                      break;

                    Array.Resize(ref buffer, len);
                    buffers.AddRange(buffer);
                  }

                  // The bytes are decoded with SJis.Encoding and split on line breaks into one
                  // name per entry.
                  res = buffers.ToArray().DecodeToStr(SJis.Encoding).SplitCRLF().ToList();
                }
              }
            }

            NcLib.Program.AddLog(this.Method(nameof(UpdateFtpFileList)), "Files=" + res.JoinStr(","));

            // Only names whose extension is exactly ".ls" are kept, and the list is replaced as a
            // whole.
            FileList = res.
              Where(e => Path.GetExtension(e) == ".ls").
              ToList();


            // The timestamp is set only on success, so a failed refresh is retried on the next
            // call.
            LastFileListUpdate = DateTime.Now;
          }
          catch (Exception e)
          {
            NcLib.Program.SetErr(e);
          }
          finally
          {
            RunningRefreshFileListAct = false;
          }
        }
          );
      });
    }



    /// <summary>
    /// ファイル一覧から基本名を含むプログラム名を探して返す。見つからない場合は基本名を返す。
    /// </summary>
    /// <param name="baseName"></param>
    /// <returns></returns>
    public string FixPrgName(string baseName)
    {
      // An empty list (before the first refresh, or after an empty one) leaves the name unchanged.
      if (!FileList.Any())
      {
        return baseName;
      }

      // Names shorter than 15 characters are returned as is.
      if (baseName.Length < TargetFixPrgNameLength)
      {
        return baseName;
      }

      // The first entry in list order that contains baseName as a substring wins. For example,
      // base "ABCDEFGHIJKLMNO" matches "ABCDEFGHIJKLMNO_1.ls" and returns "ABCDEFGHIJKLMNO_1".
      var path = FileList.FirstOrDefault(x => x.Contains(baseName));
      if (path.IsNullOrEmpty())
        return baseName;

      path = Path.GetFileNameWithoutExtension(path);


      NcLib.Program.AddLog(this.Method(nameof(FixPrgName)), $"BaseName={baseName} FindName={path}");

      return path;
    }


    /// <summary>
    /// プログラム名からプログラムを取得する。
    /// </summary>
    /// <param name="prgName"></param>
    /// <returns></returns>
    private string[] GetPrgArray(string prgName)
    {
      // In debug mode the same embedded program is returned whatever prgName is.
      if (Config.FtpDebug)
      {
        return ReadDebugPgFile();
      }

      var request = ConnectFtp(prgName);

      using (var response = (FtpWebResponse)request.GetResponse())
      {
        using (var responseStream = response.GetResponseStream())
        {
          var buffers = new List<byte>();

          while (true)
          {
            var buffer = new byte[1024];

            var len = responseStream.Read(buffer, 0, buffer.Length);
            if (len == 0)
              break;

            Array.Resize(ref buffer, len);
            buffers.AddRange(buffer);
          }
          responseStream.Close();
          response.Close();

          // Each download overwrites the saved copy for that program; the copy is then read back
          // as Shift-JIS lines.
          var path = SaveDir + "\\" + prgName + ".ls";
          File.WriteAllBytes(path, buffers.ToArray());
          return File.ReadAllLines(path, SJis.Encoding);
        }
      }
    }

    private string[] ReadDebugPgFile()
    {
      var bytes = Resources.FanucRobotPg1;
      return SJis.Encoding.GetString(bytes).SplitCRLF();
    }

    /// <summary>
    /// FTP要求を作成する。
    /// </summary>
    /// <param name="prgName">指定しない場合ルートディレクトに接続する。指定した場合は.lsを末尾に追加したファイルに接続する。</param>
    /// <returns></returns>
    private FtpWebRequest ConnectFtp(string prgName = "")
    {
      var host = ""; 
      if (!prgName.IsNullOrEmpty())
      {
        var fileName = prgName + ".ls";
        host = "ftp://" + Config.IpAddress + "/" + fileName ;
      }
      else
      {
        host = "ftp://" + Config.IpAddress;
      }

      NcLib.Program.AddLog("ConnectFtp URI=" + host);
      var request = (FtpWebRequest)WebRequest.Create(host);

      // Requests time out after 2000 ms, bypass any proxy and use binary mode, with RETR as the
      // default method.
      request.Timeout = 2000;

      request.Proxy = null;
      request.UseBinary = true;
      request.Method = "RETR";
      return request;
    }
  }
}
