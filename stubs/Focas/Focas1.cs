// Stand-in for the CNC FOCAS library's C# declarations (a device library, not served by any registry).
// The CNC is a controller object: one registered in this process (Cnc.Add, as the tests do), or one whose
// state the user gives from outside the process as a JSON file <folder>/<host>_<port>.json (the Cnc members:
// Run, PrgName, MainPrgNo, SeqNo, Macros {"500": 1.5}, Alarms {"1000": "OVER TRAVEL"}), the folder named by the
// setting FocasCncFolder (environment variable FOCAS_CNC_FOLDER, else appSettings). The file is read anew at
// each call, so the state can change while the logger runs; a macro write is written back to it.
// cnc_allclibhndl3 connects a handle to the CNC and the reads and writes go to its state. Only the members
// the logger calls: the tool-life record, macro variables, executing/main program, sequence number,
// run state and alarm messages.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

public class Focas1
{
    public const short EW_OK = 0;
    public const short EW_HANDLE = -8;
    public const short EW_SOCKET = -16;

    /// <summary>A simulated CNC.</summary>
    public class Cnc
    {
        private static readonly Dictionary<string, Cnc> _Cncs = new Dictionary<string, Cnc>();
        public static void Add(string host, int port, Cnc cnc) { lock (_Cncs) _Cncs[$"{host}:{port}"] = cnc; }

        /// <summary>The CNC registered in this process, else the one of the state file as it is now; null when there is none.</summary>
        public static Cnc Find(string host, int port)
        {
            lock (_Cncs) if (_Cncs.TryGetValue($"{host}:{port}", out var c)) return c;
            var folder = Environment.GetEnvironmentVariable("FOCAS_CNC_FOLDER") ?? ConfigurationManager.AppSettings["FocasCncFolder"];
            var file = folder == null ? null : Path.Combine(folder, $"{host}_{port}.json");
            try
            {
                var cnc = File.Exists(file) ? JsonConvert.DeserializeObject<Cnc>(File.ReadAllText(file)) : null;
                if (cnc != null) cnc._file = file;
                return cnc;
            }
            catch (Exception ex) when (ex is IOException || ex is JsonException)
            {
                return null; // a file being written: the CNC does not answer this call
            }
        }

        private string _file;

        /// <summary>Writes a CNC of a state file back to it.</summary>
        internal void Save()
        {
            if (_file != null) File.WriteAllText(_file, JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        /// <summary>Macro variables by number (system variables too, e.g. #4120 the modal T code); a missing one is vacant.</summary>
        public Dictionary<int, double> Macros { get; } = new Dictionary<int, double>();
        public string PrgName { get; set; } = "";
        public int MainPrgNo { get; set; }
        public int SeqNo { get; set; }
        /// <summary>Automatic operation state (ODBST.run): 0 reset, 1 stop, 2 hold, 3 start.</summary>
        public short Run { get; set; }
        /// <summary>Current alarms: number and message.</summary>
        public Dictionary<int, string> Alarms { get; } = new Dictionary<int, string>();
    }

    private static readonly Dictionary<ushort, (string ip, ushort port)> _Handles = new Dictionary<ushort, (string, ushort)>();
    private static ushort _LastHandle;

    private static Cnc Of(ushort handle)
    {
        (string ip, ushort port) at;
        lock (_Handles) if (!_Handles.TryGetValue(handle, out at)) return null;
        return Cnc.Find(at.ip, at.port);
    }

    public static short cnc_allclibhndl3(string ip, ushort port, int timeout, out ushort FlibHndl)
    {
        FlibHndl = 0;
        if (Cnc.Find(ip, port) == null) return EW_SOCKET;
        lock (_Handles) _Handles[FlibHndl = ++_LastHandle] = (ip, port);
        return EW_OK;
    }

    public static short cnc_freelibhndl(ushort FlibHndl)
    {
        lock (_Handles) return _Handles.Remove(FlibHndl) ? EW_OK : EW_HANDLE;
    }

    /// <summary>value = mcr_val / 10^dec_val; a vacant variable reads mcr_val 0, dec_val -1.</summary>
    public static short cnc_rdmacro(ushort FlibHndl, short number, short length, ODBM macro)
    {
        var cnc = Of(FlibHndl);
        if (cnc == null) return EW_HANDLE;
        macro.datano = number;
        lock (cnc)
        {
            if (cnc.Macros.TryGetValue(number, out var value))
            {
                macro.dec_val = 3;
                macro.mcr_val = (int)Math.Round(value * 1000);
            }
            else
            {
                macro.dec_val = -1;
                macro.mcr_val = 0;
            }
        }
        return EW_OK;
    }

    public static short cnc_wrmacro(ushort FlibHndl, short number, short length, int mcr_val, short dec_val)
    {
        var cnc = Of(FlibHndl);
        if (cnc == null) return EW_HANDLE;
        lock (cnc) cnc.Macros[number] = mcr_val / Math.Pow(10, dec_val);
        cnc.Save();
        return EW_OK;
    }

    public static short cnc_exeprgname(ushort FlibHndl, ODBEXEPRG exeprg)
    {
        var cnc = Of(FlibHndl);
        if (cnc == null) return EW_HANDLE;
        exeprg.name = cnc.PrgName.PadRight(36, '\0').ToCharArray(0, 36);
        return EW_OK;
    }

    public static short cnc_rdprgnum(ushort FlibHndl, ODBPRO prgnum)
    {
        var cnc = Of(FlibHndl);
        if (cnc == null) return EW_HANDLE;
        prgnum.mdata = cnc.MainPrgNo;
        return EW_OK;
    }

    public static short cnc_rdseqnum(ushort FlibHndl, ODBSEQ seqnum)
    {
        var cnc = Of(FlibHndl);
        if (cnc == null) return EW_HANDLE;
        seqnum.data = cnc.SeqNo;
        return EW_OK;
    }

    public static short cnc_statinfo(ushort FlibHndl, ODBST statinfo)
    {
        var cnc = Of(FlibHndl);
        if (cnc == null) return EW_HANDLE;
        statinfo.run = cnc.Run;
        return EW_OK;
    }

    /// <summary>Reads up to num current alarms (type -1: all); num becomes the count read.</summary>
    public static short cnc_rdalmmsg2(ushort FlibHndl, short type, ref short num, ODBALMMSG2 almmsg)
    {
        var cnc = Of(FlibHndl);
        if (cnc == null) return EW_HANDLE;
        List<KeyValuePair<int, string>> alarms;
        lock (cnc) alarms = cnc.Alarms.Take(Math.Min((int)num, almmsg.msg.Length)).ToList();
        for (var i = 0; i < alarms.Count; i++)
            almmsg.msg[i] = new ODBALMMSG2_data { alm_no = alarms[i].Key, msg_len = (short)alarms[i].Value.Length, alm_msg = alarms[i].Value };
        num = (short)alarms.Count;
        return EW_OK;
    }

    public class ODBM
    {
        public short datano;
        public int mcr_val;
        public short dec_val;
    }

    public class ODBEXEPRG
    {
        public char[] name = new char[36];
    }

    public class ODBPRO
    {
        public int mdata;
    }

    public class ODBSEQ
    {
        public int data;
    }

    public class ODBST
    {
        public short run;
    }

    public class ODBALMMSG2_data
    {
        public int alm_no;
        public short msg_len;
        public string alm_msg = "";
    }

    public class ODBALMMSG2
    {
        public ODBALMMSG2_data[] msg = new ODBALMMSG2_data[10];
    }

    public class IODBTR_data
    {
        public int life;
        public int count;
    }
}
