/*
 * Resolves a special folder through Environment.GetFolderPath and can wrap the resulting path as a
 * DirectoryInfo.
 */
using System;
using Ralvero.Common.Data;

public static class SpecialFolderMixIn {
    public static System.IO.DirectoryInfo Dir(this Environment.SpecialFolder item) {
        return Path(item).ToDir();
    }

    public static string Path(this Environment.SpecialFolder item) {
        return Environment.GetFolderPath(item);
    }
}
