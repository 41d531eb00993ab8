using System.Collections.Generic;

namespace GalleVio.Ai
{
    /// <summary>The auto learning of a learning (Id = its learning result) on each of its machines.</summary>
    public class MultiAutoLearningInfo
    {
        public string Id { get; set; } = "";
        public List<AutoLearningInfo> Items { get; set; } = new List<AutoLearningInfo>();
    }
}
