using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ralvero.Common.Data;

namespace Ralvero.Common {
    public static partial class ObjectMixIn {
        /// <summary>value.Switch().Case(a, ...).Case(b, ...).Default(...): the first matching case wins.</summary>
        public static Switch<T> Switch<T>(this T value) => new Switch<T>(value);

        /// <summary>A switch on an enum value whose cases give a TResult: value.Switch&lt;TResult&gt;().Case(a, ..).</summary>
        public static Switch<Enum, TResult> Switch<TResult>(this Enum value) => new Switch<Enum, TResult>(new Switch<Enum>(value));

        public static bool EqualsAny<T>(this T value, params T[] values) => values.Contains(value);

        /// <summary>value, or <see cref="CanceledException"/> when it is null.</summary>
        public static T IfNullThenCancel<T>(this T value) where T : class => value ?? throw new CanceledException();

        /// <summary>value, or an exception with message when it is null.</summary>
        public static T IfNullThenException<T>(this T value, string message) where T : class => value ?? throw new ApplicationException(message);

        /// <summary>Runs act on obj and gives obj back, for chained calls.</summary>
        public static T Doing<T>(this T obj, Action<T> act) {
            act(obj);
            return obj;
        }

        /// <summary>Runs action on value when condition holds; gives value back.</summary>
        public static T VIf<T>(this T value, bool condition, Action<T> action) {
            if (condition) action(value);
            return value;
        }

        /// <summary>"Name=Value" of every public property, separated by spaces (for logs).</summary>
        public static string GetDump(this object obj) => obj.GetDumpKeyValueList().Select(x => x.Key + "=" + x.Value).JoinStr(" ");

        /// <summary>Name and value text of every readable public property; names get "prefix." in front when prefix is given.</summary>
        public static KeyValueList<string, string> GetDumpKeyValueList(this object obj, string prefix = "") {
            var ret = new KeyValueList<string, string>();
            if (obj == null) return ret;
            foreach (var p in obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(x => x.CanRead && x.GetIndexParameters().Length == 0)) {
                object v;
                try {
                    v = p.GetValue(obj);
                } catch (Exception ex) {
                    v = ex.GetType().Name;
                }
                ret.Add(new KeyValuePair<string, string>((prefix.IsNullOrEmpty() ? "" : prefix + ".") + p.Name, v?.ToString() ?? "null"));
            }
            return ret;
        }
    }

    /// <summary>A switch on value whose cases run actions.</summary>
    public class Switch<T> {
        private readonly List<T> _Pending = new List<T>();

        internal Switch(T value) {
            Value = value;
        }

        public T Value { get; }
        public bool Matched { get; private set; }

        internal bool Match(T caseValue) => Match(x => EqualityComparer<T>.Default.Equals(x, caseValue));

        /// <summary>Matches when value equals caseValue or one of the values of the preceding Case(value) calls.</summary>
        internal bool Match(Func<T, bool> predicate) {
            bool hit = !Matched && (predicate(Value) || _Pending.Contains(Value));
            _Pending.Clear();
            if (hit) Matched = true;
            return hit;
        }

        internal void AddPending(T caseValue) => _Pending.Add(caseValue);

        /// <summary>caseValue shares the result of the next case.</summary>
        public Switch<T> Case(T caseValue) {
            AddPending(caseValue);
            return this;
        }

        public Switch<T> Case(T caseValue, Action action) {
            if (Match(caseValue)) action();
            return this;
        }

        public Switch<T> Case(Func<T, bool> predicate, Action action) {
            if (Match(predicate)) action();
            return this;
        }

        public Switch<T, TResult> Case<TResult>(T caseValue, TResult result) => new Switch<T, TResult>(this).Case(caseValue, result);
        public Switch<T, TResult> Case<TResult>(T caseValue, Func<TResult> func) => new Switch<T, TResult>(this).Case(caseValue, func);
        public Switch<T, TResult> Case<TResult>(T caseValue, Func<T, TResult> func) => new Switch<T, TResult>(this).Case(caseValue, func);
        public Switch<T, TResult> Case<TResult>(Func<T, bool> predicate, TResult result) => new Switch<T, TResult>(this).Case(predicate, result);
        public Switch<T, TResult> Case<TResult>(Func<T, bool> predicate, Func<TResult> func) => new Switch<T, TResult>(this).Case(predicate, func);
        public Switch<T, TResult> Case<TResult>(Func<T, bool> predicate, Func<T, TResult> func) => new Switch<T, TResult>(this).Case(predicate, func);

        /// <summary>Runs action when no case matched.</summary>
        public void Default(Action action) {
            if (!Matched) action();
        }

        /// <summary>Throws when no case matched.</summary>
        public void Exception() {
            if (!Matched) throw new ArgumentOutOfRangeException(nameof(Value), Value, "No case for the value.");
        }
    }

    /// <summary>A switch on value whose cases give a result.</summary>
    public class Switch<T, TResult> {
        private readonly Switch<T> _Switch;
        private TResult _Result;

        internal Switch(Switch<T> sw) {
            _Switch = sw;
        }

        public T Value => _Switch.Value;

        public Switch<T, TResult> Case(T caseValue) {
            _Switch.AddPending(caseValue);
            return this;
        }

        public Switch<T, TResult> Case(T caseValue, TResult result) {
            if (_Switch.Match(caseValue)) _Result = result;
            return this;
        }

        public Switch<T, TResult> Case(T caseValue, Func<TResult> func) {
            if (_Switch.Match(caseValue)) _Result = func();
            return this;
        }

        public Switch<T, TResult> Case(T caseValue, Func<T, TResult> func) {
            if (_Switch.Match(caseValue)) _Result = func(Value);
            return this;
        }

        public Switch<T, TResult> Case(Func<T, bool> predicate, TResult result) {
            if (_Switch.Match(predicate)) _Result = result;
            return this;
        }

        public Switch<T, TResult> Case(Func<T, bool> predicate, Func<TResult> func) {
            if (_Switch.Match(predicate)) _Result = func();
            return this;
        }

        public Switch<T, TResult> Case(Func<T, bool> predicate, Func<T, TResult> func) {
            if (_Switch.Match(predicate)) _Result = func(Value);
            return this;
        }

        /// <summary>The result of the matched case, else defaultResult.</summary>
        public TResult Default(TResult defaultResult) => _Switch.Matched ? _Result : defaultResult;
        public TResult Default(Func<TResult> func) => _Switch.Matched ? _Result : func();
        public TResult Default(Func<T, TResult> func) => _Switch.Matched ? _Result : func(Value);

        /// <summary>The result of the matched case; throws when no case matched.</summary>
        public TResult Exception() {
            _Switch.Exception();
            return _Result;
        }
    }
}
