using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using OpenCvSharp;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    public enum IAG_ResultCreate
    {
        /// <summary>unused item</summary>
        None,
        /// <summary>an object (value) from SrcKey</summary>
        Object,
        /// <summary>an image from SrcKey</summary>
        InputView,
    }

    /// <summary>
    /// One entry of a result being built: the value or image found under SrcKey, stored under Key.
    /// </summary>
    public class ResultCreateItem : ConfigBase
    {
        public IAG_ResultCreate Type { get; set; }
        public string Key { get; set; } = "";
        public string SrcKey { get; set; } = "";

        protected override bool ReadInner(IniBase ini)
        {
            Type = ini.GetValue("Type", IAG_ResultCreate.None);
            Key = ini.GetValue("Key", "");
            SrcKey = ini.GetValue("SrcKey", "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            ini.SetValue("Type", Type);
            ini.SetValue("Key", Key);
            ini.SetValue("SrcKey", SrcKey);
            return true;
        }

        [Browsable(false)]
        public List<string> UsedTaskKeys => Type == IAG_ResultCreate.None ? new List<string>() : IAResult.KeyToTaskKeys(SrcKey);

        /// <summary>
        /// The values under SrcKey by index; with single set, only the one value of the key.
        /// An unused item gives none.
        /// </summary>
        public SortedList<int, object> GetObjects(IAResult result, IAConfig config, bool single)
        {
            var ret = new SortedList<int, object>();
            switch (Type)
            {
                case IAG_ResultCreate.Object:
                    if (single) ret.Add(0, result.GetObject<object>(SrcKey));
                    else foreach (var i in result.GetObjects<object>(SrcKey)) ret.Add(i.Key, i.Value);
                    break;
                case IAG_ResultCreate.InputView:
                    if (single) ret.Add(0, result.GetImage(SrcKey));
                    else foreach (var i in result.GetImages(SrcKey)) ret.Add(i.Key, i.Value);
                    break;
            }
            return ret;
        }

        public void AddIntoTaskResult(IAResult result, IAConfig config, IATaskResult taskResult)
        {
            foreach (var i in GetObjects(result, config, true).Values)
                AddIntoTaskResult(i, taskResult);
        }

        /// <summary>
        /// Images are stored as copies, so the new result can be freed on its own.
        /// </summary>
        public void AddIntoTaskResult(object obj, IATaskResult taskResult)
        {
            if (Type == IAG_ResultCreate.InputView)
                taskResult.Images[Key] = (obj as IplImage)?.Clone();
            else if (Type == IAG_ResultCreate.Object)
                taskResult.Objects[Key] = obj;
        }
    }

    /// <summary>
    /// Builds a result (e.g. "Input" or "Output" of a sequence) from items of other results.
    /// </summary>
    [TypeConverter(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class IAResultCreateTaskConfig : IATaskConfigBase
    {
        public List<ResultCreateItem> Items { get; set; } = new List<ResultCreateItem>();

        protected override bool ReadInner(IniBase ini)
        {
            if (base.ReadInner(ini).Not())
                return false;
            int count = ini.GetValue("ItemCount", 0);
            Items = new List<ResultCreateItem>();
            foreach (int i in count.Times())
            {
                var item = new ResultCreateItem();
                ini.DoActionWithSubKey("Item" + i, () => item.Read(ini));
                Items.Add(item);
            }
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (base.WriteInner(ini, all).Not())
                return false;
            ini.SetValue("ItemCount", Items.Count);
            foreach (int i in Items.Count.Times())
                ini.DoActionWithSubKey("Item" + i, () => Items[i].Write(ini, all));
            return true;
        }

        public override IATaskBase CreateTask() => new IAResultCreateTask();

        public override List<string> UsedTaskKeys
        {
            get
            {
                var ret = base.UsedTaskKeys;
                foreach (var item in Items)
                    ret.AddRange(item.UsedTaskKeys);
                return ret;
            }
        }

        [Browsable(false)]
        public override string Name => "Result";

        public override IATaskCategory Category => IATaskCategory.Result;
    }

    public class IAResultCreateTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = configBase as IAResultCreateTaskConfig;
            foreach (var item in config.Items)
                item.AddIntoTaskResult(IAResult, IAConfig, taskResult);
        }
    }

    /// <summary>
    /// Sequence configs read from files, kept by path so each file is read once.
    /// </summary>
    internal static class IAConfigCache
    {
        private static Dictionary<string, IAConfig> Configs { get; } = new Dictionary<string, IAConfig>();

        /// <summary>
        /// Each caller gets its own copy, since a run changes the config (e.g. disables "Input").
        /// </summary>
        public static IAConfig GetOrRead(string path)
        {
            IAConfig config;
            lock (Configs)
            {
                config = Configs.ValueOrDefault(path);
                if (config == null)
                {
                    config = new IAConfig();
                    if (config.Read(path).Not())
                        throw Exceptions.FileRead(path);
                    Configs[path] = config;
                }
            }
            var ret = new IAConfig();
            ret.CopyFrom(config);
            return ret;
        }
    }
}
