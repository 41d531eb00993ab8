/*
 * Makes sure Windows Firewall rules exist for an executable, but only on PCs whose model name
 * contains one of the configured logger tablet names. AddFirewall chooses the expected rule set
 * from the file name (logger or viewer). It reads the current rules through the HNetCfg.FwPolicy2
 * COM policy object and collects each type whose rule name is not yet present. Any missing types
 * go to a separate helper executable, started with /ExePath and /Firewall switches, which adds the
 * rules; the call blocks until that process exits.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Enums;

namespace Ralvero.VALVARIO.KMLib
{
    public static class FirewallSeq
    {
        /// <summary>
        /// Relative to App.ExePath; AddFirewallRule joins the two with a backslash to locate the
        /// helper.
        /// </summary>
        private const string AdminFuncExePath = @"AdminFuncs\LoggerAdminFuncs.exe";
        private const string ExeFilePathKey = "ExePath";
        private const string FirewallKey = "Firewall";

        /// <summary>
        /// Starts the helper with one switch for the exe and one for the types. For exePath
        /// C:\x\Logger.exe and two types whose FirewallKey values are k1 and k2, the arguments are
        /// /ExePath="C:\x\Logger.exe" /Firewall="k1,k2".
        /// </summary>
        private static void AddFirewallRule(string exePath, List<FireWallType> addTypes)
        {
            var loggerFwExe = App.ExePath + "\\" + AdminFuncExePath;

            var proc = new Process()
            {
                StartInfo =
                {
                    FileName = loggerFwExe
                }
            };

            var sb = new List<string>();
            sb.Add($"/{ExeFilePathKey}=\"{exePath}\"");
            sb.Add($"/{FirewallKey}=\"{ addTypes.Select(x => x.FirewallKey()).JoinStr(",") }\"");

            proc.StartInfo.Arguments = sb.JoinStr(" ");
            App.AddLog($"AddFirewallRule args={sb.JoinStr(" ")}", false);
            proc.Start();
            // Blocks the calling thread until the helper exits; its exit code is not read.
            proc.WaitForExit();
        }

        private static List<string> AddFirewallList => App.LoggerTabletNames;

        private static bool IsAdministrator => WindowsIdentity.GetCurrent().IsAdministrator();

        /// <summary>
        /// Returns true when the PC is outside the list, when no rule is missing, or after the
        /// helper has run. Returns false only when an exception was caught and passed to
        /// App.SetErr.
        /// </summary>
        public static bool AddFirewall(string exePath)
        {
            try
            {
                var pcModel = SystemInfo.PcModel;

                // Substring match, so a model name containing any tablet name counts; an empty
                // list makes every PC return true here.
                if (!AddFirewallList.Any(x => pcModel.Contains(x)))
                {
                    return true;
                }

                // firewall のチェック

                var fileName = exePath.ToFile().Name;
                // A file name containing "Logger" (case-sensitive) gets the logger rule set; every
                // other name gets the viewer set.
                var checkList = fileName.Contains("Logger") ? FireWallTypeMixin.GetAllLogger() : FireWallTypeMixin.GetAllViewer();
                var view = CreatePolicyObj().Rules;
                var addTypes = new List<FireWallType>();

                //　未登録の場合は、入力された exe の 登録用のデータを作成する
                foreach (var exeTypeData in checkList)
                {
                    var alreadyAdd = false;
                    // Scans the whole rule collection for each expected type and matches on exact
                    // rule name only, so a rule with that name counts as present whatever its
                    // other settings.
                    foreach (var obj in view)
                    {
                        // Entries that do not expose INetFwRule2 are passed over.
                        var rule = obj as NetFwTypeLib.INetFwRule2;

                        if (rule != null && rule.Name.Equals(exeTypeData.FirewallName()))
                        {
                            alreadyAdd = true;
                            break;
                        }
                    }

                    if (!alreadyAdd)
                    {
                        addTypes.Add(exeTypeData);
                    }
                }

                //　firewall の設定の追加
                if (addTypes.Count > 0)
                {
                    // When the process is not elevated, the user only gets a message; the helper
                    // is still started afterwards.
                    if (!IsAdministrator)
                    {
                        MsgBox.Show(ResStr(1));
                    }

                    AddFirewallRule(exePath, addTypes);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Failures such as COM creation or process start are recorded and turned into
                // false instead of propagating.
                App.SetErr(ex);
                return false;
            }
        }

        private static NetFwTypeLib.INetFwPolicy2 CreatePolicyObj()
        {
            // Late-bound creation of the Windows Firewall policy COM object from its ProgID; its
            // Rules property is the live rule collection that AddFirewall scans.
            return (NetFwTypeLib.INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
        }

        private static string ResStr(int no) => App.ResStr.Get("FirewallSeq", no);
    }
}
