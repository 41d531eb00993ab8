/*
 * Exports cut results to Excel for a list of targets (machine, path index, timestamp) under a
 * cancelable progress dialog. For each target, GetData reads the cut-result data and derives its
 * operations. The private Write then builds a file name, calls CutResultExcel.Write, and adds one
 * status line per target to a shared message list. A template workbook is created once before the
 * loop and deleted after it. The public Write shows a toast and returns false when no status line
 * was collected; otherwise it shows every line in a dialog and returns true.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Operation;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV.CutResults;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Ralvero.VALVARIO.KMV
{
    static class CutResultExcels
    {
        public static bool Write(string path, double interval, List<(MachineInfo, int, DateTime)> targets)
        {
            var outPutMsgs = new List<string>();
            string baseMsg = ResStr(24);

            Skin.ExceptionMsg(() =>
            {
                Skin.CancelableProgress(baseMsg, 0, progressArgs =>
                {
                    // Every per-target write shares this one template. IgnoreDeleteTemplate stays
                    // true for the whole loop and is cleared in the finally block, so it is reset
                    // even if a write throws.
                    CutResultExcel.CreateTemplateExcel(true, 1000);
                    try
                    {
                        CutResultExcel.IgnoreDeleteTemplate = true;
                        foreach (var (target, index) in targets.AndIndex())
                        {
                            // Cancellation is checked before each target is read, so targets
                            // already written keep their files and status lines.
                            if (progressArgs.cancellationPending) break;

                            var data = GetData(target);
                            progressArgs.Message = $"{baseMsg}\n{index}/{targets.Count}";
                            Write(target, data.Err, data.CutResult, data.Operations, path, interval, outPutMsgs, progressArgs);
                        }
                    }
                    finally
                    {
                        CutResultExcel.IgnoreDeleteTemplate = false;
                    }
                    CutResultExcel.DeleteTemplateExcel();
                });
            });

            // The list is empty when targets is empty or cancellation came before the first
            // target, because each attempted target adds exactly one line.
            if (outPutMsgs.Count == 0)
            {
                Toast.Show(ResStr(25));
                return false;
            }

            var msgBox = new MsgBox();
            msgBox.Message = ResStr(26).FormatStr(outPutMsgs.JoinStr("\n"));
            msgBox.Title = ResStr(27);
            msgBox.MessageFont = new Font(ControlMixIn.ForcedFontName, 12f);
            msgBox.Show();
            return true;
        }

        static ((MachineInfo, int, DateTime) Target, bool Err, CutResult CutResult, Operations Operations) GetData(
            (MachineInfo, int, DateTime) target)
        {
            var (McInfo, PathIndex, FileName) = target;
            CutResult cutResult = new CutResult(McInfo);

            using (var reader = new CutResultFileReader(FileName))
            {
                // On a read failure the target is marked as an error with an empty Operations, so
                // the caller skips the export but still reports the target.
                if (!reader.ReadAll(cutResult, McInfo.McId, true)) return ((target, true, cutResult, new Operations()));
            }
            var operations = cutResult.GetOperations();

            return (target, false, cutResult, operations);
        }


        static void Write(
            (MachineInfo, int, DateTime) target,
            bool err,
            CutResult cutResult,
            Operations operations,
            string path,
            double interval,
            List<string> outPutMsgs,
            ICancellationPending cancel
            )
        {
            try
            {
                // Returning here still runs the finally block, so a target whose read failed gets
                // a failure line.
                if (err) return;

                // The name is built from the cut's begin date and time, the first two characters
                // of McId, the machine name and a one-based path number, so pathIndex 0 gives
                // "_Path1".
                string fileName = $"CutResult_{Common.Data.DateTimeMixIn.ToYYYYMMDD(cutResult.BeginDate, true)}{Common.Data.DateTimeMixIn.ToHHMMSS(cutResult.BeginDate, true)}_mc_{target.Item1.McId.Left(2)}_{target.Item1.Name}_Path{target.Item2 + 1}";

                err = !Write(cutResult, path, fileName, interval, operations, target.Item2, target.Item1, cancel);
            }
            catch (Exception e)
            {
                Program.SetErr(e);
                err = true;
            }
            finally
            {
                var msg = err ? ResStr(29) : ResStr(30);

                // Cancellation overrides both the success and the failure text.
                if (cancel.CancellationPending) msg = ResStr(53);

                // Newlines in ProcessStr become ":" so that each target stays on one line of the
                // joined dialog text.
                outPutMsgs.Add($"{ResStr(28).FormatStr(msg, target.Item3.ToYYYYMMDD_HHMMSS(false), cutResult.ProcessStr.Replace("\n", ":"), target.Item1.Name)}");
            }


        }

        static bool Write(
            CutResult cutResult,
            string savePath,
            string fileName,
            double interval,
            Operations operations,
            int pathIndex,
            MachineInfo mcInfo,
            ICancellationPending cancel
            )
        {
            // Splits seconds into whole and millisecond parts; 1.25 gives sec 1 and msec 250, and
            // 61.5 gives a TimeSpan of 1 min 1.5 s.
            int sec = (int)interval;
            int msec = (int)((interval * 1000) % 1000);
            // MtType is static state, so it is set from this machine's focus type before each
            // write.
            CutResultExcel.MtType = MtTypeMixin.StrToMtType(mcInfo.FocusType);
            // Excelに出力する
            return CutResultExcel.Write(
                savePath,
                fileName,
                cutResult,
                new TimeSpan(0, 0, 0, sec, msec),
                operations,
                false,
                pathIndex,
                mcInfo,
                cancel,
                null);

        }

        static string ResStr(int no) => Program.ResStr.Get("TimeChartView", no);
    }
}
