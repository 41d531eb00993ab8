/*
 * Pairs a string name with a value of any type. ToString returns only the name, so a list of these
 * can show names while still carrying their values, and Deconstruct splits one into (name, value).
 * The static Nameable class has two factories, Create and New, which build the same object from a
 * name and a value.
 */
namespace Ralvero.Common.Data {
    /// <summary>
    /// Name を持つクラス
    /// </summary>
    /// <typeparam name="T">値の型</typeparam>
    public class Nameable<T> {
        public string Name {
            get;
            set;
        }
        public T Value {
            get;
            set;
        }

        public Nameable() {
            Name = "";
            Value = default(T);
        }

        public Nameable(string name, T value) {
            Name = name;
            Value = value;
        }

        public override string ToString() {
            return Name;
        }

        public void Deconstruct(out string name, out T value) {
            name = Name;
            value = Value;
        }
    }
    /// <summary>
    /// <see cref="Nameable"/> 拡張
    /// </summary>
    public static class Nameable {
        public static Nameable<TValue> Create<TValue>(string name, TValue value) {
            return new Nameable<TValue>(name, value);
        }

        public static Nameable<TValue> New<TValue>(string name, TValue value) {
            return new Nameable<TValue>(name, value);
        }
    }
}
