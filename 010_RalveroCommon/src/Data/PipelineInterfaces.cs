using System;
using System.Collections.Generic;

namespace Ralvero.Common.Data
{
    /// <summary>
    /// A stage as its pipeline runs it.
    /// </summary>
    internal interface IPipelineTask
    {
        void Start();
        void Stop();
        Exception Exception { get; }
    }

    /// <summary>
    /// A stage as the next stage (or Invoke) takes its outputs.
    /// </summary>
    internal interface IPrevPipelineTask<OutputValue>
    {
        int OutputMaxCount { get; set; }
        List<OutputValue> DequeueAll();
    }
}
