namespace Ralvero.Common.Data {
    using System;

    /// <summary>
    /// Lazy<typeparamref name="T"/> 拡張
    /// </summary>
    public class Lazy {
        /// <summary>
        /// New
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="valueFactory"></param>
        /// <returns></returns>
        public static Lazy<T> New<T>(Func<T> valueFactory) {
            // Infers T from the factory. The factory runs once, on first Value access, in the
            // default thread-safe mode.
            return new Lazy<T>(valueFactory);
        }
    }
}
