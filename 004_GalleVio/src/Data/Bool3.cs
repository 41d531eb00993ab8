/*
 * Wraps a nullable bool so that null is a third value, and default(Bool3) is null. Conversions
 * both ways are explicit, equality and hash follow the wrapped value, and ToString gives "" for
 * null.
 */
namespace GalleVio.Data
{
    /// <summary>true / false / null の3値。</summary>
    public struct Bool3
    {
        readonly bool? value;
        Bool3(bool? value) { this.value = value; }

        public static Bool3 Null => default;

        public bool IsTrue => value == true;

        public static explicit operator Bool3(bool? value) => new Bool3(value);
        public static explicit operator bool?(Bool3 value) => value.value;
        public static bool operator ==(Bool3 a, Bool3 b) => a.value == b.value;
        public static bool operator !=(Bool3 a, Bool3 b) => a.value != b.value;
        public override bool Equals(object obj) => obj is Bool3 b && b == this;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value?.ToString() ?? "";
    }
}
