/*
 * Wraps one FRRJIf Core connection to a robot controller and offers snapshot reads and I/O signal
 * access on it. ConnectOrReconnect must run first. It tears down any earlier Core, builds a new
 * one with its DataTable, and registers alarm, position, task and register items on that table. It
 * then applies timeout and port and connects, unless Config.IsDebug is set. RefreshAndGetData
 * refreshes the table and packs the registered items into a RobotData. The public Read and Write
 * methods go through four private helpers that call the matching Core method, or in debug mode
 * return random values or skip the write. Every method that needs Core throws once Destroy or a
 * failed connect has cleared it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralvero.VALVARIO.NcLib;
using Ralvero.Common.Data;
using FRRJIf;
using Ralvero.Common;
using Ralvero.VALVARIO.KMLL;
using Microsoft.VisualBasic;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
    using Program = Ralvero.VALVARIO.NcLib.Program;

    public class RobotDevice
    {
        /// <summary>
        /// Must be assigned before IsDebug, IpAddr, PortNo or ConnectOrReconnect are used, because
        /// those read it without a null check.
        /// </summary>
        public IFanucRobotConfig Config {get;set;}
		public bool IsDebug {get{return this.Config.IsDebug;}}
		public string IpAddr {get{return this.Config.IpAddress;}}
		public int PortNo {get{return this.Config.Port;}}
        /// <summary>
        /// Copied to Core.TimeOutValue on connect only when greater than zero; otherwise the Core
        /// default stays.
        /// </summary>
        public int Timeout {get;set;} = 5000;

        /// <summary>
        /// These start as empty placeholders until ConnectOrReconnect replaces them with items
        /// registered on the new DataTable.
        /// </summary>
        private AlarmValue AlarmCurrent { get; set; } = new AlarmValue();
        private CurPosValue CurPosW1 { get; set; } = new CurPosValue();
        private CurPosValue CurPosU1 { get; set; } = new CurPosValue();
        private TaskValue Task1 { get; set; } = new TaskValue();
        public Dictionary<string, string> DebugKeys {get;} = new Dictionary<string, string>();

        /// <summary>
        /// Register numbers used for end detection when ProcessEndType is not Comment; only their
        /// smallest and largest values matter, see CreateRegisterEndRegisterObj.
        /// </summary>
        private List<int> RegisterEndNumRegNos {get;set;} = new List<int>();
        private List<int> RegisterEndStrRegNos {get;set;} = new List<int>();

		/// <summary>
		/// Leaves Config null when none is passed, so the caller must set it before connecting.
		/// </summary>
		public RobotDevice(IFanucRobotConfig config=null)
		{
            if(config != null)
            {
                this.Config = config;
            }
		}
		/// <summary>
		/// Returns a new Shift_JIS encoding object on each get, which is handed to Core when it is
		/// created.
		/// </summary>
		public Encoding Encode {get{return Encoding.GetEncoding("shift_jis");}}
        private Core Core {get;set;}
        public global::FRRJIf.DataTable DataTable{get;private set;}
        public global::FRRJIf.DataString DataString{get;private set;}
        public global::FRRJIf.DataNumReg DataNumReg{get;private set;}
        public global::FRRJIf.DataNumReg DataNumReg2{get;private set;}

        /// <summary>
        /// Stores the list references as given. Call this before ConnectOrReconnect, because the
        /// lists are read only while the data table is being built.
        /// </summary>
        public void SetRegisterNos(List<int> numRegs, List<int> strRegs)
        {
            this.RegisterEndNumRegNos = numRegs;
            this.RegisterEndStrRegNos = strRegs;
        }
        /// <summary>
        /// Registers one contiguous block per list, from its smallest to its largest number, so
        /// [12, 5, 8] covers registers 5 through 12, including the unlisted 6, 7 and 9 to 11. An
        /// empty list adds nothing for that kind.
        /// </summary>
        private void CreateRegisterEndRegisterObj()
        {
            if(RegisterEndNumRegNos.Any())
            {
                DataNumReg = this.DataTable.AddNumReg( FRIF_DATA_TYPE.NUMREG_INT, RegisterEndNumRegNos.Min(), RegisterEndNumRegNos.Max() );
            }
            if(RegisterEndStrRegNos.Any())
            {
                DataString = this.DataTable.AddString( FRIF_DATA_TYPE.STRREG, RegisterEndStrRegNos.Min(), RegisterEndStrRegNos.Max() );
            }
        }
        /// <summary>
        /// ロボットと接続する。
        /// </summary>
        /// <returns>成功可否</returns>
        public bool ConnectOrReconnect()
        {
            // Becomes true only when the lambda reaches its last statement, so a refused Connect,
            // which returns early, leaves it false.
            bool connected = false;
            Skin.ExceptionResult(() =>
            {
                // Releases any earlier Core first, so calling this method again acts as a
                // reconnect.
                this.Destroy();

                Core = new Core(Encode);
                if(Core == null)
                {
                    Program.ThrowException("Core == null");
                }
                DataTable = Core.DataTable;
                if(DataTable == null)
                {
                    Program.ThrowException("DataTable == null");
                }

                // Items are added to the table before Connect is attempted; each Init receives
                // this device, a name, the FRRJIf data type and numeric arguments.
                AlarmCurrent = AlarmValue.Init( this, "AlarmCurrent", FRIF_DATA_TYPE.ALARM_CURRENT, 1, 0 );

                CurPosW1 = CurPosValue.Init( this, "CurPosW1", FRIF_DATA_TYPE.CURPOS, 1, 0 );
                // Differs from CurPosW1 only in its last argument, which comes from the configured
                // robot version, for example 15 for Earlier7DA4 or -1 for Later7DA4.
                CurPosU1 = CurPosValue.Init( this, "CurPosU1", FRIF_DATA_TYPE.CURPOS, 1, this.Config.RobotVersion.GetUFNo() );

                if(this.Config.ProcessEndType == FanucRobotProcessEndType.Comment)
                {
                    if(this.Config.RobotPartsNoConfig.ReadEnabled)
                    {
                        // ロボットから部品Noを読み込む時は、部品No用数値レジスタを作成する
                        int no1 = this.Config.RobotPartsNoConfig.RegisterNo;
                        // Without switch registers both ends equal RegisterNo, so a single
                        // register is added, e.g. 100 to 100.
                        int no2 = this.Config.RobotPartsNoConfig.RegisterNo;
                        if(this.Config.RobotPartsNoConfig.SwitchRegisterEnabled)
                        {// 差し替え用のレジスタも指定されている場合
                            // Min and Max are taken across both settings, so a switch range
                            // configured as 50 and 10 still registers 10 through 50.
                            no1 = Math.Min(this.Config.RobotPartsNoConfig.SwitchRegisterNoMin, this.Config.RobotPartsNoConfig.SwitchRegisterNoMax);
                            no2 = Math.Max(this.Config.RobotPartsNoConfig.SwitchRegisterNoMin, this.Config.RobotPartsNoConfig.SwitchRegisterNoMax);
                        }
                        // Number registers go into DataNumReg as integers; any other register type
                        // goes into DataString as string registers.
                        if(this.Config.RobotPartsNoConfig.RobotRegisterType == RobotRegisterType.Number)
                        {
                            DataNumReg = this.DataTable.AddNumReg( FRIF_DATA_TYPE.NUMREG_INT, no1, no2);
                        }
                        else
                        {
                            DataString = this.DataTable.AddString( FRIF_DATA_TYPE.STRREG, no1, no2 );
                        }
                    }
                }
                else
                {
                    // Other end types register the blocks passed to SetRegisterNos instead.
                    this.CreateRegisterEndRegisterObj();
                }

                Task1 = TaskValue.Init( this, "Task1", FRIF_DATA_TYPE.TASK, 1 );

                if(Timeout > 0)
                {
                    this.Core.TimeOutValue = Timeout;
                }

                if(PortNo > 0)
                {
                    this.Core.PortNumber = PortNo;
                }

                // In debug mode no network connection is made, yet the table and items above are
                // still built and connected is set to true.
                if(!this.IsDebug)
                {
                    if(!this.Core.Connect(this.IpAddr))
                    {
                        return;
                    }
                }

                connected = true;

            });
            // Tearing down on failure leaves Core null, so later reads and writes throw "Core is
            // not created." instead of running.
            if(!connected)
            {
                this.Destroy();
            }
            else
            {
                // Success is logged with the address, port and timeout that were applied.
                Program.AddLog(this.Method(), new{IpAddr, PortNo, Timeout, connected}.GetDump());
            }
            return connected;
        }
        /// <summary>
        /// ロボット側の割り当てオブジェクトを解放する。
        /// </summary>
        public void Destroy()
		{
            // The null-conditional skips Disconnect when no Core was ever created; Core and
            // DataTable are cleared after this call returns.
            Skin.ExceptionResult( () => 
            {
                this.Core?.Disconnect();
            });
            Core = null;
            DataTable = null;
            Program.AddDetailLog(this.Method(), "");
        }

        /// <summary>
        /// ロボットからロボットデーターを取得する。
        /// </summary>
        /// <returns>ロボットデーター</returns>
        public RobotData RefreshAndGetData()
        {
            // Requires a successful ConnectOrReconnect; after Destroy or a failed connect this
            // throws.
            if(Core == null)
            {
                Program.ThrowException("Core is not created.");
            }
            // In debug mode Refresh is skipped and the items are read as they stand; otherwise a
            // failed refresh throws before any value is taken.
            if(!(this.IsDebug || DataTable.Refresh()) )
            {
                Program.ThrowException("DataTable.Refresh() Failed.");
            }

            // The getters read from the table refreshed just above.
            var alarms = this.AlarmCurrent.GetValues();
            var curPosW1 = this.CurPosW1.GetValue();
            var curPosU1 = this.CurPosU1.GetValue();
            var task1 = this.Task1.GetValue();

            foreach(var x in alarms)
            {
                Program.AddDetailLog(this.Method(), x.ToLogString());
            }
            Program.AddDetailLog(this.Method(), curPosW1.ToLogString());
            Program.AddDetailLog(this.Method(), curPosU1.ToLogString());
            Program.AddDetailLog(this.Method(), task1.ToLogString());
            // Only the first current alarm goes into RobotData, or the default when there is none;
            // every alarm is still logged above.
            return new RobotData( alarms.FirstOrDefault(), curPosW1, curPosU1, task1 );
        }
        /// <summary>
        /// Each helper handles only some members: ReadXXX takes SDI, SDO and UO; ReadXXXForLong and
        /// WriteXXXForLong take GI and GO; WriteXXX takes SDO, RDO, SO, UO, UI and SDI.
        /// </summary>
        internal enum IoType
        {
            SDI,
            SDO,
            RDI,
            RDO,
            SI,
            SO,
            UI,
            UO,
            GI,
            GO,
        }
        /// <summary>
        /// ロボットからUOの値を読み出す。
        /// </summary>
        /// <param name="startNo">先頭No</param>
        /// <param name="count">数</param>
        /// <returns>読み取り値リスト</returns>
        public List<short> ReadUO(int startNo, int count)
        {
            // UO reads go to the normal log; the other public reads pass true and go to the detail
            // log.
            return ReadXXX(startNo, count, IoType.UO);
        }
        /// <summary>
        /// ロボットからSDOの値を読み出す。
        /// </summary>
        /// <param name="startNo">先頭No</param>
        /// <param name="count">数</param>
        /// <returns>読み取り値リスト</returns>
        public List<short> ReadSDO(int startNo, int count)
        {
            return ReadXXX(startNo, count, IoType.SDO, true);
        }
        /// <summary>
        /// ロボットからSDIの値を読み出す。
        /// </summary>
        /// <param name="startNo">先頭No</param>
        /// <param name="count">数</param>
        /// <returns>読み取り値リスト</returns>
        public List<short> ReadSDI(int startNo, int count)
        {
            return ReadXXX(startNo, count, IoType.SDI, true);
        }
        /// <summary>
        /// ロボットからGOの値を読み出す。
        /// </summary>
        /// <param name="startNo">先頭No</param>
        /// <param name="count">数</param>
        /// <returns>読み取り値リスト</returns>
        public List<int> ReadGO(int startNo, int count)
        {
            return ReadXXXForLong(startNo, count, IoType.GO, true);
        }
        /// <summary>
        /// ロボットからGIの値を読み出す。
        /// </summary>
        /// <param name="startNo">先頭No</param>
        /// <param name="count">数</param>
        /// <returns>読み取り値リスト</returns>
        public List<int> ReadGI(int startNo, int count)
        {
            return ReadXXXForLong(startNo, count, IoType.GI, true);
        }
        /// <summary>
        /// Reads count int values starting at startNo. The buffer is passed to Core by reference as
        /// an Array and then cast back into a List&lt;int&gt;. A count of 0 gives an empty list,
        /// and a negative count throws when the array is created.
        /// </summary>
        private List<int> ReadXXXForLong(int startNo, int count, IoType type, bool IsDetailLog=false)
        {
            Action<string> AddLog = (string msg)=>
            {
                if(IsDetailLog)
                {
                    Program.AddDetailLog(this.Method(), msg);
                }
                else
                {
                    Program.AddLog(this.Method(), msg);
                }
            };
            AddLog($"ReadXXX Io={type} Start no={startNo} count={count}");
            if(Core == null)
            {
                Program.ThrowException("Core is not created.");
            }
            // Pre-sized to count so Core can write into it; in debug mode it is replaced by the
            // random array.
            Array rets = new int[count];
            // Locking on Core keeps reads made through this device from overlapping with each
            // other on the same connection.
            lock(Core)
            {
                if(!this.IsDebug)
                {
                    switch(type)
                    {
                        case IoType.GO:
                        // Core fills rets in place; a false return throws instead of returning the
                        // buffer.
                        if(!this.Core.ReadGO(startNo, ref rets, count))
                        {
                            Program.ThrowException("ReadGO fail");
                        }
                        break;
                        case IoType.GI:
                        if(!this.Core.ReadGI(startNo, ref rets, count))
                        {
                            Program.ThrowException("ReadGI fail");
                        }
                        break;
                    }
                }
                else
                {
                    // Debug mode builds count values from Utils.GetRandom(1, 100), so callers get
                    // a list of the requested length without a robot.
                    var randoms = new int[count];
                    for(int i=0;i<randoms.Length;++i)
                    {
                        randoms[i] = Utils.GetRandom(1, 100);
                    }
                    rets = randoms;
                }
            }
            var ret = rets.Cast<int>().ToList();
            AddLog($"ReadXXX Io={type} End no={startNo} count={count} ret={ret.JoinStr(",")}");
            return ret;
        }
        /// <summary>
        /// Follows the same flow as ReadXXXForLong, but uses a short buffer for SDI, SDO and UO.
        /// </summary>
        private List<short> ReadXXX(int startNo, int count, IoType type, bool IsDetailLog=false)
        {
            Action<string> AddLog = (string msg)=>
            {
                if(IsDetailLog)
                {
                    Program.AddDetailLog(this.Method(), msg);
                }
                else
                {
                    Program.AddLog(this.Method(), msg);
                }
            };
            AddLog($"ReadXXX Io={type} Start no={startNo} count={count}");
            if(Core == null)
            {
                Program.ThrowException("Core is not created.");
            }
            Array rets = new short[count];
            lock(Core)
            {
                if(!this.IsDebug)
                {
                    switch(type)
                    {
                        case IoType.SDI:
                        if(!this.Core.ReadSDI(startNo, ref rets, count))
                        {
                            Program.ThrowException("ReadSDI fail");
                        }
                        break;
                        case IoType.UO:
                        if(!this.Core.ReadUO(startNo, ref rets, count))
                        {
                            Program.ThrowException("ReadUO fail");
                        }
                        break;
                        case IoType.SDO:
                        if(!this.Core.ReadSDO(startNo, ref rets, count))
                        {
                            Program.ThrowException("ReadSDO fail");
                        }
                        break;
                    }
                }
                else
                {
                    var randoms = new short[count];
                    for(int i=0;i<randoms.Length;++i)
                    {
                        randoms[i] = Utils.GetRandom((short)1, (short)100);
                    }
                    rets = randoms;
                }
            }
            // The cast works because rets holds either the short array Core filled or the random
            // short array.
            var ret = rets.Cast<short>().ToList();
            AddLog($"ReadXXX Io={type} End no={startNo} count={count} ret={ret.JoinStr(",")}");
            return ret;
        }

        /// <summary>
        /// ロボットにSDO信号値を書き込む。
        /// </summary>
        /// <param name="startNo">開始No</param>
        /// <param name="values">書き込み値</param>
        public void WriteSDO(int startNo, List<short> values)
        {
            this.WriteXXX(startNo, values, IoType.SDO);
        }
        /// <summary>
        /// ロボットにSDI信号値を書き込む。
        /// </summary>
        /// <param name="startNo">開始No</param>
        /// <param name="values">書き込み値</param>
        public void WriteSDI(int startNo, List<short> values)
        {
            this.WriteXXX(startNo, values, IoType.SDI);
        }
        /// <summary>
        /// ロボットにGI信号値を書き込む。
        /// </summary>
        /// <param name="startNo">開始No</param>
        /// <param name="values">書き込み値</param>
        public void WriteGI(int startNo, List<int> values)
        {
            this.WriteXXXForLong(startNo, values, IoType.GI);
        }
        /// <summary>
        /// ロボットにGO信号値を書き込む。
        /// </summary>
        /// <param name="startNo">開始No</param>
        /// <param name="values">書き込み値</param>
        public void WriteGO(int startNo, List<int> values)
        {
            this.WriteXXXForLong(startNo, values, IoType.GO);
        }
        /// <summary>
        /// ロボットにUO信号値を書き込む。
        /// </summary>
        /// <param name="startNo">開始No</param>
        /// <param name="values">書き込み値</param>
        public void WriteUO(int startNo, List<short> values)
        {
            this.WriteXXX(startNo, values, IoType.UO);
        }
        /// <summary>
        /// ロボットにUI信号値を書き込む。
        /// </summary>
        /// <param name="startNo">開始No</param>
        /// <param name="values">書き込み値</param>
        public void WriteUI(int startNo, List<short> values)
        {
            this.WriteXXX(startNo, values, IoType.UI);
        }
        /// <summary>
        /// Throws if not connected and logs the request. In debug mode it returns before touching
        /// the robot, so no end entry is logged there.
        /// </summary>
        private void WriteXXX(int startNo, List<short> values, IoType type)
        {
            // IOを書き込む。
            if(this.Core == null)
            {
                Program.ThrowException("Core is not created.");
            }
            Program.AddLog($"WriteXXX Io={type} Start no={startNo} values={values.JoinStr(",")}" );
            if(this.IsDebug)
            {
                return;
            }
            var ret = false;
            // A type with no case here leaves ret false, which ends in the "WriteXXX fail"
            // exception below.
            switch(type)
            {
                case IoType.SDO:
                ret = this.Core.WriteSDO(startNo, values.ToArray(), values.Count);
                break;
                case IoType.RDO:
                ret = this.Core.WriteRDO(startNo, values.ToArray(), values.Count);
                break;
                case IoType.SO:
                ret = this.Core.WriteSO(startNo, values.ToArray(), values.Count);
                if(!this.Core.WriteSO(startNo, values.ToArray(), values.Count))
                {
                    Program.ThrowException("WriteSO fail");
                }
                break;
                case IoType.UO:
                ret = this.Core.WriteUO(startNo, values.ToArray(), values.Count);
                if(!this.Core.WriteUO(startNo, values.ToArray(), values.Count))
                {
                    Program.ThrowException("WriteUO fail");
                }
                break;
                case IoType.UI:
                ret = this.Core.WriteUI(startNo, values.ToArray(), values.Count);
                break;
                case IoType.SDI:
                ret = this.Core.WriteSDI(startNo, values.ToArray(), values.Count);
                break;
            }
            if(!ret)
            {
                Program.ThrowException("WriteXXX fail");
            }
            Program.AddLog($"WriteXXX Io={type} End no={startNo}" );
        }
        /// <summary>
        /// The GI and GO counterpart of WriteXXX for int values; any other type also ends in the
        /// fail exception because ret stays false.
        /// </summary>
        private void WriteXXXForLong(int startNo, List<int> values, IoType type)
        {
            // IOを書き込む。
            if(this.Core == null)
            {
                Program.ThrowException("Core is not created.");
            }
            Program.AddLog($"WriteXXX Io={type} Start no={startNo} values={values.JoinStr(",")}" );
            if(this.IsDebug)
            {
                return;
            }
            var ret = false;
            switch(type)
            {
                case IoType.GI:
                ret = this.Core.WriteGI(startNo, values.ToArray(), values.Count);
                break;
                case IoType.GO:
                ret = this.Core.WriteGO(startNo, values.ToArray(), values.Count);
                break;
            }
            if(!ret)
            {
                Program.ThrowException("WriteXXX fail");
            }
            Program.AddLog($"WriteXXX Io={type} End no={startNo}" );
        }   
    }
}
