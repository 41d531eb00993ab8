using System.IO;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// The ini files that may stand in another folder beside a settings file of the same name:
    /// "name.Addition.ext" sets keys over it, "name.Default.ext" gives the keys it lacks.
    /// </summary>
    public static class AdditionIni
    {
        public static IniBase GetAdditionIni(IniBase ini, string folder) => IniBase.NewStdIni(GetPath(ini, folder, "Addition"));

        public static IniBase GetDefaultIni(IniBase ini, string folder) => IniBase.NewStdIni(GetPath(ini, folder, "Default"));

        /// <summary>Joins the folder's addition ini (overwriting) and default ini (filling in) into ini.</summary>
        public static void Join(IniBase ini, string folder)
        {
            using (var addition = GetAdditionIni(ini, folder))
            {
                if (addition.ExistsFile) IniBase.Join(ini, addition, true);
            }
            using (var defaults = GetDefaultIni(ini, folder))
            {
                if (defaults.ExistsFile) IniBase.Join(ini, defaults, false);
            }
        }

        private static string GetPath(IniBase ini, string folder, string kind) =>
            Path.Combine(folder, Path.GetFileNameWithoutExtension(ini.FilePath) + "." + kind + Path.GetExtension(ini.FilePath));
    }
}
