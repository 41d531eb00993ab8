/*
 * Exposes a single shared ResString that reads the ShareLib.Resources.ResStr resources of this
 * assembly.
 */
using System.Resources;
using Ralvero.Common;

namespace ShareLib
{
    public static class Program
    {
        public static ResString ResStr { get; } = new ResString(new ResourceManager("ShareLib.Resources.ResStr", typeof(Program).Assembly));
    }
}
