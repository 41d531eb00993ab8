using Ralvero.Common;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GalleVio
{
    /// <summary>
    /// One value per display language, Japanese first and English second. A single value serves every
    /// language. Enumerates its values, so an ini stores it as a list.
    /// </summary>
    public class LanguageSet<T> : IEnumerable<T>
    {
        readonly List<T> values;

        public LanguageSet(params T[] values) => this.values = values.ToList();

        public LanguageSet(IEnumerable<T> values) => this.values = values.ToList();

        public T Jp => Get(0);
        public T En => Get(1);

        /// <summary>The value of ResString.Language ("JP" or "EN").</summary>
        public T Current => ResString.Language == "EN" ? En : Jp;

        T Get(int index) => values.Count == 0 ? default(T) : values[index < values.Count ? index : 0];

        public IEnumerator<T> GetEnumerator() => values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
