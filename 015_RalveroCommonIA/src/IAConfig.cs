using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// A sequence: its task configs in order and how many may run at once. In the ini each task
    /// is the child section "IAConfig.TaskN" holding its IATaskType (class name) and its own keys.
    /// </summary>
    public class IAConfig : ConfigBase
    {
        public List<IATaskConfigBase> Tasks { get; set; } = new List<IATaskConfigBase>();

        public int MaxParallelCount { get; set; }

        /// <summary>
        /// Folder of the file the config was read from; relative paths in tasks start here.
        /// </summary>
        public string Folder { get; set; } = "";

        protected override IniBase CreateIni(string path)
        {
            Folder = Path.GetDirectoryName(Path.GetFullPath(path));
            return base.CreateIni(path);
        }

        protected override bool ReadInner(IniBase ini)
        {
            ini.Section = "IAConfig";
            MaxParallelCount = ini.GetValue("MaxParallelCount", Environment.ProcessorCount);
            int count = ini.GetValue("TaskCount", 0);
            var tasks = new List<IATaskConfigBase>();
            for (int i = 0; i < count; i++)
            {
                bool ok = ini.DoChild("Task" + i, () =>
                {
                    string typeName = ini.GetValue("IATaskType", "");
                    Type type = typeof(IAConfig).Assembly.GetType(typeName) ?? Type.GetType(typeName);
                    if (type == null)
                        throw new Exception("IAConfig: unknown task type " + typeName);
                    var task = (IATaskConfigBase)Activator.CreateInstance(type);
                    tasks.Add(task);
                    return task.Read(ini);
                });
                if (ok.Not())
                    return false;
            }
            Tasks = tasks;
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.Section = "IAConfig";
            ini.SetValue("MaxParallelCount", MaxParallelCount);
            ini.SetValue("TaskCount", Tasks.Count);
            for (int i = 0; i < Tasks.Count; i++)
            {
                var task = Tasks[i];
                bool ok = ini.DoChild("Task" + i, () =>
                {
                    ini.SetValue("IATaskType", task.GetType().FullName);
                    return task.Write(ini, all);
                });
                if (ok.Not())
                    return false;
            }
            return true;
        }

        public override void CopyFrom(ConfigBase config)
        {
            base.CopyFrom(config);
            Folder = (config as IAConfig)?.Folder ?? "";
        }

        public T GetTask<T>(string key) where T : IATaskConfigBase
        {
            return Tasks.FirstOrDefault(x => x.Key == key) as T;
        }

        /// <summary>
        /// Every enabled task needs a unique, non-blank key, and each key it uses must be in
        /// result already or be the key of an enabled task.
        /// </summary>
        public bool Check(out string errStr, IAResult result)
        {
            var keys = new HashSet<string>(result.Keys);
            var taskKeys = new HashSet<string>();
            foreach (var task in Tasks.Where(x => x.AlwaysDisabled.Not()))
            {
                if (task.Key.IsNullOrWhiteSpace())
                {
                    errStr = "Task {0}: no key".FormatStr(task.Name);
                    return false;
                }
                if (taskKeys.Add(task.Key).Not())
                {
                    errStr = "Task key {0}: used twice".FormatStr(task.Key);
                    return false;
                }
            }
            keys.UnionWith(taskKeys);
            foreach (var task in Tasks.Where(x => x.AlwaysDisabled.Not()))
            {
                var missing = task.UsedTaskKeys.FirstOrDefault(x => keys.Contains(x).Not());
                if (missing != null)
                {
                    errStr = "Task {0}: key {1} not found".FormatStr(task.Key, missing);
                    return false;
                }
            }
            errStr = "";
            return true;
        }
    }
}
