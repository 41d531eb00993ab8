using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Ralvero.Common.Data
{
    public static class TaskMixin
    {
        /// <summary>Waits for all tasks; a failure of any of them is thrown as AggregateException.</summary>
        public static void WaitAll(IEnumerable<Task> tasks) => Task.WaitAll(tasks.ToArray());
    }
}
