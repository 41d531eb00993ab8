using GalleVio.Ai;

namespace GalleVio
{
    /// <summary>A machine-learning result kept by the server: which machine it learned and whether learning has finished.</summary>
    public class LearningResultInfo
    {
        public string Id { get; set; }
        public string DisplayName { get; set; }
        public MachineInfoKey Mc { get; set; } = new MachineInfoKey();
        public bool IsCompleted { get; set; }

        public LearningResultKey Key => new LearningResultKey { Id = Id, Name = DisplayName };
    }
}
