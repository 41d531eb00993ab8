using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading.Tasks;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// The library's string table and the parallel loop the sequences run their tasks with.
    /// </summary>
    public static class Program
    {
        public static ResString ResStr { get; } = new ResString(new ResourceManager("Ralvero.Common.IA.Resources.IAResString", typeof(Program).Assembly));

        public static string AppDataPath => Ralvero.Common.Program.AppDataPath;

        public static void ParallelForEach<T>(IEnumerable<T> source, Action<T> body)
        {
            Parallel.ForEach(source, body);
        }

        public static void ParallelForEach<T>(IEnumerable<T> source, ParallelOptions options, Action<T> body)
        {
            Parallel.ForEach(source, options, body);
        }
    }
}
