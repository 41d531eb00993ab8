// Stand-in for the CNC FOCAS library's C# declarations (a device library, not served by any registry).
// The CNC is a controller object in this process (Cnc.Add registers it under its address and port);
// cnc_allclibhndl3 connects a handle to it and the reads and writes go to its state. Only the members
// the logger calls: the tool-life record, macro variables, executing/main program, sequence number,
// run state and alarm messages.
using System;
using System.Collections.Generic;
using System.Linq;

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
        public static Cnc Find(string host, int port) { lock (_Cncs) return _Cncs.TryGetValue($"{host}:{port}", out var c) ? c : null; }

        /// <summary>Macro variables by number (system variables too, e.g. #4120 the modal T code); a missing one is vacant.</summary>
        public Dictionary<int, double> Macros { get; } = new Dictionary<int, double>();
        public string PrgName { get; set; } = "";
        public int MainPrgNo { get; set; }
        public int SeqNo { get; set; }
        /// <summary>Automatic operation state (ODBST.run): 0 reset, 1 stop, 2 hold, 3 start.</summary>
        public short Run { get; set; }
        public List<(int no, string msg)> Alarms { get; } = new List<(int, string)>();
    }

    private static readonly Dictionary<ushort, Cnc> _Handles = new Dictionary<ushort, Cnc>();
    private static ushort _LastHandle;

    private static Cnc Of(ushort handle) { lock (_Handles) return _Handles.TryGetValue(handle, out var c) ? c : null; }

    public static short cnc_allclibhndl3(string ip, ushort port, int timeout, out ushort FlibHndl)
    {
        FlibHndl = 0;
        var cnc = Cnc.Find(ip, port);
        if (cnc == null) return EW_SOCKET;
        lock (_Handles) _Handles[FlibHndl = ++_LastHandle] = cnc;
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
        List<(int no, string msg)> alarms;
        lock (cnc) alarms = cnc.Alarms.Take(Math.Min((int)num, almmsg.msg.Length)).ToList();
        for (var i = 0; i < alarms.Count; i++)
            almmsg.msg[i] = new ODBALMMSG2_data { alm_no = alarms[i].no, msg_len = (short)alarms[i].msg.Length, alm_msg = alarms[i].msg };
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
