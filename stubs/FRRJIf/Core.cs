// Stand-in for the FANUC robot interface COM library FRRJIf (a device library no registry serves).
// The robot is a controller object in this process (Robot.Add registers it under its address and port);
// Core connects to it, DataTable.Refresh copies its current alarms, positions and tasks into the data
// objects, and the I/O reads and writes go to its signal tables. Only the members the logger calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FRRJIf
{
    /// <summary>
    /// Simulates a robot controller interface within the process. Robot.Add registers a Robot under
    /// "host:port", and Core.Connect looks it up with the Core's PortNumber, so a robot must be
    /// registered on that port before Connect returns true. Signal reads and writes go to the
    /// Robot's named signal tables, which are created empty on first use: an unset signal reads as
    /// 0, and each written value is converted to int. DataTable.Refresh copies the robot's
    /// registers, its first alarms, its positions and its tasks into the items added to the table,
    /// holding a lock on the robot while it does so. The items' GetValue methods then answer from
    /// that copy and return false when nothing was found. Signal calls and Refresh return false
    /// while no robot is connected.
    /// </summary>
    public enum FRIF_DATA_TYPE { NUMREG_INT, STRREG, ALARM_CURRENT, CURPOS, TASK }

    /// <summary>A simulated robot controller.</summary>
    public class Robot
    {
        private static readonly Dictionary<string, Robot> _Robots = new Dictionary<string, Robot>();
        public static void Add(string host, int port, Robot robot) { lock (_Robots) _Robots[$"{host}:{port}"] = robot; }
        public static Robot Find(string host, int port) { lock (_Robots) return _Robots.TryGetValue($"{host}:{port}", out var r) ? r : null; }

        public List<Alarm> Alarms { get; } = new List<Alarm>();
        /// <summary>Position of a group in a user frame (uf -1: the current one): 9 xyzwpr, 7 config, 9 joint.</summary>
        public Dictionary<(int group, int uf), (float[] xyzwpr, short[] config, float[] joint)> Positions { get; } = new Dictionary<(int, int), (float[], short[], float[])>();
        public Dictionary<int, Task> Tasks { get; } = new Dictionary<int, Task>();
        public Dictionary<int, int> NumRegs { get; } = new Dictionary<int, int>();
        public Dictionary<int, string> StrRegs { get; } = new Dictionary<int, string>();
        /// <summary>Signal tables by name (SDI, SDO, RDO, SO, UO, UI, GI, GO), by signal number.</summary>
        public Dictionary<string, Dictionary<int, int>> Signals { get; } = new Dictionary<string, Dictionary<int, int>>();

        internal Dictionary<int, int> Table(string name) => Signals.TryGetValue(name, out var t) ? t : Signals[name] = new Dictionary<int, int>();

        public class Alarm
        {
            public short Id, Number, CauseId, CauseNumber, Severity;
            public DateTime Time;
            public string Message = "", CauseMessage = "", SeverityMessage = "";
        }

        public class Task
        {
            public string ProgName = "", ParentProg = "";
            public short Line, State;
        }
    }

    public class Core
    {
        public Core(Encoding encoding) { Encoding = encoding; DataTable = new DataTable(this); }
        internal Encoding Encoding { get; }
        internal Robot Robot { get; private set; }
        public DataTable DataTable { get; }
        public int TimeOutValue { get; set; } = 10000;
        public int PortNumber { get; set; } = 60008;

        public bool Connect(string host) => (Robot = Robot.Find(host, PortNumber)) != null;
        public void Disconnect() => Robot = null;

        private bool Read<T>(string name, int start, ref Array values, int count, Func<int, T> conv)
        {
            if (Robot == null) return false;
            var t = Robot.Table(name);
            var ret = new T[count];
            for (int i = 0; i < count; i++) ret[i] = conv(t.TryGetValue(start + i, out var v) ? v : 0);
            values = ret;
            return true;
        }

        private bool Write<T>(string name, int start, T[] values, int count)
        {
            if (Robot == null) return false;
            var t = Robot.Table(name);
            for (int i = 0; i < count; i++) t[start + i] = Convert.ToInt32(values[i]);
            return true;
        }

        public bool ReadSDI(int start, ref Array values, int count) => Read("SDI", start, ref values, count, v => (short)v);
        public bool ReadSDO(int start, ref Array values, int count) => Read("SDO", start, ref values, count, v => (short)v);
        public bool ReadUO(int start, ref Array values, int count) => Read("UO", start, ref values, count, v => (short)v);
        public bool ReadGI(int start, ref Array values, int count) => Read("GI", start, ref values, count, v => v);
        public bool ReadGO(int start, ref Array values, int count) => Read("GO", start, ref values, count, v => v);
        public bool WriteSDI(int start, short[] values, int count) => Write("SDI", start, values, count);
        public bool WriteSDO(int start, short[] values, int count) => Write("SDO", start, values, count);
        public bool WriteRDO(int start, short[] values, int count) => Write("RDO", start, values, count);
        public bool WriteSO(int start, short[] values, int count) => Write("SO", start, values, count);
        public bool WriteUO(int start, short[] values, int count) => Write("UO", start, values, count);
        public bool WriteUI(int start, short[] values, int count) => Write("UI", start, values, count);
        public bool WriteGI(int start, int[] values, int count) => Write("GI", start, values, count);
        public bool WriteGO(int start, int[] values, int count) => Write("GO", start, values, count);
    }

    public class DataTable
    {
        private readonly Core _core;
        private readonly List<DataBase> _items = new List<DataBase>();
        internal DataTable(Core core) { _core = core; }

        private T Add<T>(T item) where T : DataBase { _items.Add(item); return item; }
        public DataNumReg AddNumReg(FRIF_DATA_TYPE type, int start, int end) => Add(new DataNumReg(start, end));
        public DataString AddString(FRIF_DATA_TYPE type, int start, int end) => Add(new DataString(start, end));
        public DataAlarm AddAlarm(FRIF_DATA_TYPE type, int count, int messageMode) => Add(new DataAlarm(count));
        public DataCurPos AddCurPosUF(FRIF_DATA_TYPE type, int group, int uf) => Add(new DataCurPos(group, uf));
        public DataTask AddTask(FRIF_DATA_TYPE type, int taskNo) => Add(new DataTask(taskNo));

        /// <summary>Reads every added item from the connected robot.</summary>
        public bool Refresh()
        {
            if (_core.Robot == null) return false;
            lock (_core.Robot) foreach (var item in _items) item.Read(_core.Robot);
            return true;
        }
    }

    public abstract class DataBase
    {
        public bool Valid { get; protected set; } = true;
        internal abstract void Read(Robot robot);
    }

    public class DataNumReg : DataBase
    {
        private readonly int _start, _end;
        private Dictionary<int, int> _values = new Dictionary<int, int>();
        internal DataNumReg(int start, int end) { _start = start; _end = end; }
        internal override void Read(Robot robot) => _values = Enumerable.Range(_start, _end - _start + 1).ToDictionary(n => n, n => robot.NumRegs.TryGetValue(n, out var v) ? v : 0);
    }

    public class DataString : DataBase
    {
        private readonly int _start, _end;
        private Dictionary<int, string> _values = new Dictionary<int, string>();
        internal DataString(int start, int end) { _start = start; _end = end; }
        internal override void Read(Robot robot) => _values = Enumerable.Range(_start, _end - _start + 1).ToDictionary(n => n, n => robot.StrRegs.TryGetValue(n, out var v) ? v : "");
    }

    public class DataAlarm : DataBase
    {
        private readonly int _count;
        private List<Robot.Alarm> _alarms = new List<Robot.Alarm>();
        internal DataAlarm(int count) { _count = count; }
        internal override void Read(Robot robot) => _alarms = robot.Alarms.Take(_count).ToList();

        /// <summary>Alarm no (1 = newest); false when the robot has fewer alarms.</summary>
        public bool GetValue(int no, out short id, out short number, out short cid, out short cnumber, out short severity,
            out short year, out short month, out short day, out short hour, out short minute, out short second,
            out string message, out string causeMessage, out string severityMessage, Encoding encoding)
        {
            var a = no >= 1 && no <= _alarms.Count ? _alarms[no - 1] : null;
            id = a?.Id ?? 0; number = a?.Number ?? 0; cid = a?.CauseId ?? 0; cnumber = a?.CauseNumber ?? 0; severity = a?.Severity ?? 0;
            var t = a?.Time ?? default;
            year = (short)(a == null ? 0 : t.Year); month = (short)(a == null ? 0 : t.Month); day = (short)(a == null ? 0 : t.Day);
            hour = (short)t.Hour; minute = (short)t.Minute; second = (short)t.Second;
            message = a?.Message ?? ""; causeMessage = a?.CauseMessage ?? ""; severityMessage = a?.SeverityMessage ?? "";
            return a != null;
        }
    }

    public class DataCurPos : DataBase
    {
        private readonly int _group, _uf;
        private (float[] xyzwpr, short[] config, float[] joint)? _pos;
        internal DataCurPos(int group, int uf) { _group = group; _uf = uf; }
        internal override void Read(Robot robot) => _pos = robot.Positions.TryGetValue((_group, _uf), out var p) ? p : default((float[], short[], float[])?);

        public bool GetValue(ref Array xyzwpr, ref Array config, ref Array joint, ref short uf, ref short ut, ref short validC, ref short validJ)
        {
            if (_pos == null) return false;
            xyzwpr = (float[])_pos.Value.xyzwpr.Clone();
            config = (short[])_pos.Value.config.Clone();
            joint = (float[])_pos.Value.joint.Clone();
            uf = (short)_uf; ut = 0; validC = 1; validJ = 1;
            return true;
        }
    }

    public class DataTask : DataBase
    {
        private readonly int _taskNo;
        private Robot.Task _task;
        internal DataTask(int taskNo) { _taskNo = taskNo; }
        internal override void Read(Robot robot) => _task = robot.Tasks.TryGetValue(_taskNo, out var t) ? t : null;
        public int Index() => _taskNo;

        public bool GetValue(ref string progName, ref short line, ref short state, ref string parentProg, Encoding encoding)
        {
            if (_task == null) return false;
            progName = _task.ProgName; line = _task.Line; state = _task.State; parentProg = _task.ParentProg;
            return true;
        }
    }
}
