/*
 * Reads one CNC path over FOCAS once per loop. Read connects when needed and calls ReadState,
 * which fills the status, program, block, tool and macro values. ReadState returns the alarms, or
 * null on the first failed call. A failure frees the handle and resets the connection state. Read
 * then compares the old and new OperationType to mark when a run starts or ends. Finally it
 * reports only the alarm numbers that were not present at the previous read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleVio.Loggers;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Logger;
using Ralvero.VALVARIO.KMLib.Mc;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.KMLib.Work;

namespace Ralvero.VALVARIO.KMLL
{
    /// <summary>
    /// ロガーのパス: one path of the CNC, read through FOCAS once a loop. A failed read drops the
    /// connection; the next loop connects again.
    /// </summary>
    public class NcPath : INcPath
    {
        /// <summary>System variable #4120: the modal T code</summary>
        private const int ToolNoMacroNo = 4120;
        /// <summary>
        /// Timeout in seconds passed to cnc_allclibhndl3.
        /// </summary>
        private const int TimeoutSec = 10;

        private readonly string _ip;
        private readonly ushort _port;
        /// <summary>
        /// The handle is valid only while IsConnect is true.
        /// </summary>
        private ushort _handle;
        /// <summary>
        /// Alarm numbers from the previous read, kept so the next read can tell which alarms are
        /// new.
        /// </summary>
        private List<int> _alarmNos = new List<int>();

        public NcPath(int pathNo, string ip, int port)
        {
            PathNo = pathNo;
            _ip = ip;
            // The port must fit in 0 to 65535; larger values wrap in the cast.
            _port = (ushort)port;
        }

        public bool IsConnect { get; private set; }
        public OperationType OperationType { get; private set; } = OperationType.Nodata;
        public Dictionary<int, double> MacroValues { get; private set; } = new Dictionary<int, double>();
        /// <summary>
        /// There are no trend values on this path, so this is always NaN.
        /// </summary>
        public double GetLastWriteTrendValue(CutResultTrendInfo info) => double.NaN;
        public int PathNo { get; }
        public McPrgInfo MainPrgInfo { get; private set; } = new McPrgInfo();
        public string PrgName { get; private set; } = "";
        public int BlockNo { get; private set; }
        public int ToolNo { get; private set; }
        public Tool Tool { get; private set; } = new Tool();
        public string PauseComment => "";
        public List<int> LastDataAttribute { get; } = new List<int>();

        /// <summary>
        /// The process that ended at the last read (the run went from start or hold to stop), else null.
        /// </summary>
        public CutResult EndedProcess { get; private set; }

        /// <summary>
        /// Set when a run starts; used as BeginDate when the run ends.
        /// </summary>
        private DateTime _processBegin;

        /// <summary>
        /// Reads the path's state and the given macro variables; returns the alarms that were not
        /// there at the loop before.
        /// </summary>
        public List<AlmData> Read(List<int> macroNos)
        {
            // Kept before the read so the state change can be seen afterwards.
            var previous = OperationType;
            if (!IsConnect)
            {
                // A failed connect leaves IsConnect false, and ReadState is skipped.
                IsConnect = Focas1.cnc_allclibhndl3(_ip, _port, TimeoutSec, out _handle) == Focas1.EW_OK;
            }
            var alarms = IsConnect ? ReadState(macroNos) : null;
            // Null means either no connection was made or a read failed. Both cases reset the
            // state.
            if (alarms == null)
            {
                if (IsConnect)
                {
                    // The handle is freed only if a connection had been made.
                    Focas1.cnc_freelibhndl(_handle);
                }
                IsConnect = false;
                OperationType = OperationType.Nodata;
                // A new dictionary is assigned instead of clearing the old one. An earlier
                // CutResult may still hold the old one as LastMacroValues.
                MacroValues = new Dictionary<int, double>();
                // With an empty list, _alarmNos is emptied, so alarms still active after a
                // reconnect are reported as new again.
                alarms = new List<AlmData>();
            }
            EndedProcess = null;
            // Nodata to Runing also counts as a start, for example when connecting mid-run. Pause
            // to Runing keeps the earlier begin time.
            if (OperationType == OperationType.Runing && (previous == OperationType.Stop || previous == OperationType.Nodata))
            {
                _processBegin = DateTime.Now;
            }
            else if (OperationType == OperationType.Stop && (previous == OperationType.Runing || previous == OperationType.Pause))
            {
                // A run ends only on a change to Stop. A lost connection (Runing to Nodata) gives
                // no EndedProcess.
                EndedProcess = new CutResult { BeginDate = _processBegin, EndDate = DateTime.Now, MainPgInfo = MainPrgInfo, LastMacroValues = MacroValues };
            }
            // Example: a previous read of [1000, 2000] and a current read of [2000, 3000] returns
            // [3000] and stores [2000, 3000].
            var newAlarms = alarms.Where(x => !_alarmNos.Contains(x.AlmNo)).ToList();
            _alarmNos = alarms.Select(x => x.AlmNo).ToList();
            return newAlarms;
        }

        /// <summary>
        /// Null when a FOCAS call fails.
        /// </summary>
        private List<AlmData> ReadState(List<int> macroNos)
        {
            var st = new Focas1.ODBST();
            var exe = new Focas1.ODBEXEPRG();
            var prg = new Focas1.ODBPRO();
            var seq = new Focas1.ODBSEQ();
            var alm = new Focas1.ODBALMMSG2();
            // This is in/out: it goes in as the capacity of msg and comes back as the number of
            // alarms read.
            var almNum = (short)alm.msg.Length;
            // The || chain stops at the first failure. No field is changed yet at that point, so
            // the earlier values remain.
            if (Focas1.cnc_statinfo(_handle, st) != Focas1.EW_OK
                || Focas1.cnc_exeprgname(_handle, exe) != Focas1.EW_OK
                || Focas1.cnc_rdprgnum(_handle, prg) != Focas1.EW_OK
                || Focas1.cnc_rdseqnum(_handle, seq) != Focas1.EW_OK
                || Focas1.cnc_rdalmmsg2(_handle, -1, ref almNum, alm) != Focas1.EW_OK
                || !TryReadMacro(ToolNoMacroNo, out var toolNo))
            {
                return null;
            }
            var macros = new Dictionary<int, double>();
            foreach (var no in macroNos)
            {
                if (!TryReadMacro(no, out var value))
                {
                    // One failed macro read fails the whole read. Read then resets OperationType
                    // and MacroValues, but PrgName, BlockNo and ToolNo keep their last values.
                    return null;
                }
                // Vacant variables are left out of the dictionary rather than stored as NaN.
                if (!double.IsNaN(value))
                {
                    macros[no] = value;
                }
            }
            // ODBST.run: 3 start, 2 hold, otherwise reset or stop
            OperationType = st.run == 3 ? OperationType.Runing : st.run == 2 ? OperationType.Pause : OperationType.Stop;
            // The name array is padded with NUL characters, which are trimmed off.
            PrgName = new string(exe.name).TrimEnd('\0');
            // The number is zero-padded to four digits: 12 becomes "O0012".
            MainPrgInfo = new McPrgInfo { Name = $"O{prg.mdata:D4}" };
            BlockNo = seq.data;
            // A vacant #4120 gives tool 0; other values are truncated toward zero.
            ToolNo = double.IsNaN(toolNo) ? 0 : (int)toolNo;
            // Tool is replaced only when the number changes, so the same object is kept otherwise.
            if (Tool.No != ToolNo)
            {
                Tool = new Tool { No = ToolNo };
            }
            MacroValues = macros;
            // Only the first almNum entries of msg hold alarms.
            return alm.msg.Take(almNum).Select(x => new AlmData { AlmNo = x.alm_no, AlmMsg = x.alm_msg }).ToList();
        }

        /// <summary>
        /// value = mcr_val / 10^dec_val; a vacant variable (dec_val -1) reads NaN.
        /// </summary>
        private bool TryReadMacro(int no, out double value)
        {
            var macro = new Focas1.ODBM();
            value = double.NaN;
            if (Focas1.cnc_rdmacro(_handle, (short)no, 10, macro) != Focas1.EW_OK)
            {
                return false;
            }
            // A dec_val of -1 marks a vacant variable and leaves NaN. For example, a mcr_val of
            // 12345 with a dec_val of 3 gives 12.345.
            if (macro.dec_val >= 0)
            {
                value = macro.mcr_val / Math.Pow(10, macro.dec_val);
            }
            return true;
        }

        /// <summary>
        /// Written with three decimals.
        /// </summary>
        public void WriteMacroVariable(int macroNo, double value)
        {
            // Example: 1.23456 times 1000 is 1234.56, which rounds to 1235 and is written with 3
            // decimals as 1.235. The scaled value must fit in an int.
            Focas1.cnc_wrmacro(_handle, (short)macroNo, 10, (int)Math.Round(value * 1000), 3);
        }

        internal void Disconnect()
        {
            // After this, the next Read connects again.
            if (IsConnect)
            {
                Focas1.cnc_freelibhndl(_handle);
                IsConnect = false;
            }
        }
    }
}
