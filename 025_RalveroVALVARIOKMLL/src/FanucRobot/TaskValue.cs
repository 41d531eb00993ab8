/*
 * Reads a robot's task status (program name, line, state and parent program) through a task
 * registered in the device's data table. Init creates the wrapper and registers the task with the
 * device, and GetValue reads it, either from fixed debug values when the device is in debug mode
 * or from the live task object. The returned Result carries a Valid flag that ToLogString checks
 * before formatting the fields into one log line.
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.NcLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.VALVARIO.KMLL.FanucRobot
{
    public class TaskValue
    {
        public string Name { get; private set; } = "";

        RobotDevice? Dev { get; set; }
        FRRJIf.DataTask? Obj { get; set; }

        public bool Valid => Obj?.Valid ?? false;

        public static TaskValue Init(RobotDevice dev, string name, FRRJIf.FRIF_DATA_TYPE type, int taskNo)
        {
            var instance = new TaskValue();
            instance.Dev = dev;
            instance.Name = name;
            // The task is added to the device's data table here, so a TaskValue must be created
            // through Init before GetValue can read anything.
            instance.Obj = dev.DataTable.AddTask(type, taskNo);
            NcLib.Program.AddDetailLog(Current.Method, $"<{name}> : type={type}, taskNo={taskNo}");
            return instance;
        }

        /// <summary>
        /// 値取得
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            // The result is created outside the wrapped action and gets its Name first, so it
            // names the task even when Valid ends up false.
            var ret = new Result() { Name = Name };
            Skin.ExceptionResult($"<{Name}> GetValue", () => {
                if (Valid.Not()) NcLib.Program.ThrowException($"<{Name}> is invalid.");
                ret.TaskNo = Obj!.Index();
                if (Dev!.IsDebug)
                {
                    ret.ProgName = "DEBUGPRG1";
                    ret.Line = 1;
                    ret.State = 0;
                    ret.ParentProg = "ParentDEBUG1";
                    foreach (var kv in Dev.DebugKeys)
                    {
                        var (k, v) = (kv.Key, kv.Value);
                        switch (k)
                        {
                            case nameof(ret.ProgName):
                                ret.ProgName = v;
                                break;
                            case nameof(ret.Line):
                                ret.Line = v.ToShort();
                                break;
                            case nameof(ret.State):
                                ret.State = v.ToShort();
                                break;
                            case nameof(ret.ParentProg):
                                ret.ParentProg = v;
                                break;
                        }
                    }
                    ret.Valid = true;
                }
                else
                {
                    // Valid comes from the task read itself, so a failed read leaves Valid false.
                    ret.Valid = Obj!.GetValue(ref ret.ProgName, ref ret.Line, ref ret.State, ref ret.ParentProg, Dev.Encode);

                }
            });
            return ret;
        }

        public record Result
        {
            public string Name { get; set; } = "";
            public bool Valid { get; set; }

            /// <summary>
            /// These are fields rather than properties because GetValue passes them by ref to the
            /// task read.
            /// </summary>
            public int TaskNo;
            public string ProgName = "";
            public short Line;
            public short State;
            public string ParentProg = "";

            public string ToLogString()
            {
                if (Valid.Not()) return $"<{Name}:{nameof(Result)}> data is invalid.";
                var strs = new List<string>();
                strs.Add($"TASK={TaskNo}");
                strs.Add($"{nameof(ProgName)}={ProgName.AddWQuote()}");
                strs.Add($"{nameof(Line)}={Line}");
                strs.Add($"{nameof(ParentProg)}={ParentProg.AddWQuote()}");
                strs.Add($"{nameof(State)}={State}");
                return $"<{Name}:{nameof(Result)}> " + strs.JoinStr(" ");
            }
        }
    }
}
