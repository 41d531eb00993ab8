/*
 * Implements the cache's server comparison step: it sends the client file list and RootDirectory
 * to App.Service.CompareAndReadFiles and keeps only each result's Info, so App.Service must be
 * set.
 */
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common;
using Ralvero.Common.Data;

using Ionic.Zlib;

using GalleVio;
using GalleVio.SqlServerModel;


namespace Ralvero.VALVARIO.KMLib {
  public class ServerFileCache : FileCache {
    protected override List<ServerFileInfo> CompareAndReadFiles( IList<ClientFileInfo> fileInfos ) {
      return (from x in App.Service.CompareAndReadFiles( fileInfos, RootDirectory, true, false ) select x.Info).ToList();
    }
  }
}
