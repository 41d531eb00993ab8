// Stand-in for Ralvero.Common.AiInferences, the OpenVINO inference wrapper (OpenVINO is not served
// by any registry here, and no served engine reads its IR model files): no OpenVINO runtime is
// installed, so OpenVino.CanEnabled is false and Infer fails with a log saying so.
using System.Collections.Generic;
using System.IO;

namespace Ralvero.Common.AiInferences
{
    public static class OpenVino
    {
        /// <summary>True when the OpenVINO runtime can be used.</summary>
        public static bool CanEnabled => false;
    }

    public class InferArgs
    {
        /// <summary>The model (OpenVINO IR .xml, with its .bin beside it).</summary>
        public FileInfo IrXmlFile { get; set; }

        /// <summary>The input tensor, flattened.</summary>
        public List<float> Values { get; set; } = new List<float>();

        /// <summary>The number of output values expected.</summary>
        public int OutValueCount { get; set; }

        /// <summary>Try the GPU before the CPU.</summary>
        public bool GpuFirst { get; set; }
    }

    public class InferResult
    {
        public bool IsSuccess { get; set; }
        public List<float> Values { get; set; } = new List<float>();
        public List<string> Logs { get; set; } = new List<string>();
    }

    public class Inference
    {
        public InferResult Infer(InferArgs args)
        {
            var ret = new InferResult();
            ret.Logs.Add("OpenVINO runtime is not installed.");
            return ret;
        }
    }
}
