using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// The read and write steps of a config, declared once: each Add maps a property or a child
    /// config to the ini, and Read/Write run the steps in order. Steps added while the flow runs
    /// (from AddAction) run right after the adding step.
    /// </summary>
    public partial class IniFlow<T>
    {
        private sealed class Step
        {
            public Func<bool> Read;
            public Func<bool> Write;
        }

        private List<Step> Steps { get; } = new List<Step>();
        private int RunningIndex { get; set; } = -1;

        public IniFlow(T target)
        {
            Target = target;
        }

        public T Target { get; }

        /// <summary>
        /// The ini of the running Read or Write.
        /// </summary>
        public IniBase Ini { get; private set; }

        /// <summary>
        /// The all flag of the running Write: true for in-memory copies, which also take the
        /// values added with isSave false.
        /// </summary>
        public bool All { get; private set; }

        public bool Read(IniBase ini)
        {
            Ini = ini;
            return Run(x => x.Read);
        }

        public bool Write(IniBase ini, bool all)
        {
            Ini = ini;
            All = all;
            return Run(x => x.Write);
        }

        private bool Run(Func<Step, Func<bool>> select)
        {
            var result = true;
            for (RunningIndex = 0; RunningIndex < Steps.Count; RunningIndex++)
            {
                var func = select(Steps[RunningIndex]);
                if (func != null && !func())
                    result = false;
            }
            RunningIndex = -1;
            return result;
        }

        private void AddStep(Func<bool> read, Func<bool> write)
        {
            var step = new Step { Read = read, Write = write };
            if (RunningIndex >= 0)
                Steps.Insert(RunningIndex + 1 + CountInsertedAfter(), step);
            else
                Steps.Add(step);
        }

        private int mInsertedAt = -1;
        private int mInsertedCount;

        private int CountInsertedAfter()
        {
            if (mInsertedAt != RunningIndex)
            {
                mInsertedAt = RunningIndex;
                mInsertedCount = 0;
            }
            return mInsertedCount++;
        }

        public void AddSection(string section)
        {
            AddAction(() => Ini.Section = section);
        }

        public void AddRead(Action act) => AddStep(() => { act(); return true; }, null);

        public void AddWrite(Action act) => AddStep(null, () => { act(); return true; });

        public void AddAction(Action act) => AddStep(() => { act(); return true; }, () => { act(); return true; });

        public void AddFlow<TOther>(IniFlow<TOther> flow)
        {
            AddStep(() => flow.Read(Ini), () => flow.Write(Ini, All));
        }

        public void Add<TProp>(Expression<Func<T, TProp>> expr) => Add(expr, GetKey(expr), default(TProp), true);

        public void Add<TProp>(Expression<Func<T, TProp>> expr, TProp defaultValue, bool isSave = true) =>
            Add(expr, GetKey(expr), defaultValue, isSave);

        /// <summary>A date kept with its fractions of a second (withFraction) or cut to whole seconds.</summary>
        public void Add(Expression<Func<T, DateTime>> expr, bool withFraction)
        {
            var key = GetKey(expr);
            var get = expr.Compile();
            var set = CreateSetter(expr);
            AddStep(() => { set(Target, Ini.GetValue(key, default(DateTime))); return true; },
                    () => { Ini.SetValue(key, get(Target), withFraction); return true; });
        }

        public void Add<TProp>(Expression<Func<T, TProp>> expr, Func<TProp> defaultValue) =>
            Add(expr, GetKey(expr), defaultValue);

        public void Add<TProp>(Expression<Func<T, TProp>> expr, string key, TProp defaultValue) =>
            Add(expr, key, defaultValue, true);

        public void Add<TProp>(Expression<Func<T, TProp>> expr, string key, Func<TProp> defaultValue)
        {
            var get = expr.Compile();
            var set = CreateSetter(expr);
            // A null default (Add(x => x.File, null) binds here) reads as the type's default.
            AddStep(() => { set(Target, Ini.GetValue(key, defaultValue == null ? default(TProp) : defaultValue())); return true; },
                    () => { Ini.SetValue(key, get(Target)); return true; });
        }

        /// <summary>
        /// A value with isSave false is not written to files (all false) and is read only where
        /// the ini has it, so the value set elsewhere stays.
        /// </summary>
        public void Add<TProp>(Expression<Func<T, TProp>> expr, string key, TProp defaultValue, bool isSave)
        {
            var get = expr.Compile();
            var set = CreateSetter(expr);
            AddStep(() =>
            {
                if (isSave || Ini.ContainsKey(key))
                    set(Target, Ini.GetValue(key, defaultValue));
                return true;
            }, () =>
            {
                if (isSave || All)
                    Ini.SetValue(key, get(Target));
                return true;
            });
        }

        /// <summary>
        /// Stores the value as the XML of DataContractSerializer under key.
        /// </summary>
        public void AddByDataContractSerializer<TProp>(Expression<Func<T, TProp>> expr, string key, TProp defaultValue)
        {
            var get = expr.Compile();
            var set = CreateSetter(expr);
            var serializer = new DataContractSerializer(typeof(TProp));
            AddStep(() =>
            {
                var xml = Ini.GetValue(key, "");
                var value = defaultValue;
                if (!xml.IsNullOrEmpty())
                {
                    using (var reader = XmlReader.Create(new StringReader(xml)))
                        value = (TProp)serializer.ReadObject(reader);
                }
                set(Target, value);
                return true;
            }, () =>
            {
                var sb = new StringBuilder();
                using (var writer = XmlWriter.Create(sb))
                    serializer.WriteObject(writer, get(Target));
                Ini.SetValue(key, sb.ToString());
                return true;
            });
        }

        public void AddChildConfig(ConfigBase config, string section)
        {
            AddStep(() => config.ReadChild(Ini, section), () => config.WriteChild(Ini, All, section));
        }

        public void AddConfig(ConfigBase config, string section) => AddChildConfig(config, section);

        /// <summary>The config getConfig returns at each read and write (for a property whose object is replaced).</summary>
        public void AddChildConfig(Func<ConfigBase> getConfig, string section)
        {
            AddStep(() => getConfig().ReadChild(Ini, section), () => getConfig().WriteChild(Ini, All, section));
        }

        /// <summary>
        /// The count goes under "{name}Count" and item i into the child section "{name}{i}"; a
        /// read replaces the list's items with new ones.
        /// </summary>
        public void AddChildConfigList<TConfig>(IList<TConfig> list, string name) where TConfig : ConfigBase, new()
        {
            AddStep(() =>
            {
                list.Clear();
                var result = true;
                var count = Ini.GetValue(name + "Count", 0);
                for (var i = 0; i < count; i++)
                {
                    var config = new TConfig();
                    result &= config.ReadChild(Ini, name + i);
                    list.Add(config);
                }
                return result;
            }, () =>
            {
                var result = true;
                Ini.SetValue(name + "Count", list.Count);
                for (var i = 0; i < list.Count; i++)
                    result &= list[i].WriteChild(Ini, All, name + i);
                return result;
            });
        }

        public void AddConfigList<TConfig>(IList<TConfig> list, string name) where TConfig : ConfigBase, new() =>
            AddChildConfigList(list, name);

        /// <summary>
        /// The keys go under "{name}Keys" and each value into the child section "{name}{key}"; a
        /// read replaces the dictionary's entries with new ones.
        /// </summary>
        public void AddConfigDictionary<TConfig>(IDictionary<string, TConfig> dic, string name) where TConfig : ConfigBase, new()
        {
            AddStep(() =>
            {
                dic.Clear();
                var result = true;
                foreach (var key in Ini.GetValue(name + "Keys", new List<string>()))
                {
                    var config = new TConfig();
                    result &= config.ReadChild(Ini, name + key);
                    dic[key] = config;
                }
                return result;
            }, () =>
            {
                var result = true;
                Ini.SetValue(name + "Keys", new List<string>(dic.Keys));
                foreach (var item in dic)
                    result &= item.Value.WriteChild(Ini, All, name + item.Key);
                return result;
            });
        }

        public void AddList<TItem>(IList<TItem> list, string name)
        {
            AddStep(() =>
            {
                var items = Ini.GetValue(name, new List<TItem>());
                list.Clear();
                foreach (var item in items)
                    list.Add(item);
                return true;
            }, () => { Ini.SetValue(name, list); return true; });
        }

        public void AddDictionary<TKey, TValue>(IDictionary<TKey, TValue> dic, string name)
        {
            AddStep(() =>
            {
                var items = Ini.GetValue(name, new Dictionary<TKey, TValue>());
                dic.Clear();
                foreach (var item in items)
                    dic[item.Key] = item.Value;
                return true;
            }, () => { Ini.SetValue(name, dic); return true; });
        }

        /// <summary>The member name; an item of an indexed member (x => x.List[i]) as "{member}.{i}", as IniBase keys list items.</summary>
        private static string GetKey(LambdaExpression expr)
        {
            var body = expr.Body is UnaryExpression u ? u.Operand : expr.Body;
            if (body is MethodCallExpression call && call.Object is MemberExpression list)
                return list.Member.Name + "." + Expression.Lambda(call.Arguments[0]).Compile().DynamicInvoke();
            return ((MemberExpression)body).Member.Name;
        }

        private static Action<T, TProp> CreateSetter<TProp>(Expression<Func<T, TProp>> expr)
        {
            var value = Expression.Parameter(typeof(TProp), "value");
            // An indexer read (get_Item) is assigned through its indexer property.
            var target = expr.Body is MethodCallExpression call
                ? Expression.Property(call.Object, Array.Find(call.Method.DeclaringType.GetProperties(), x => x.GetGetMethod() == call.Method), call.Arguments)
                : expr.Body;
            var assign = Expression.Assign(target, value);
            return Expression.Lambda<Action<T, TProp>>(assign, expr.Parameters[0], value).Compile();
        }
    }
}
