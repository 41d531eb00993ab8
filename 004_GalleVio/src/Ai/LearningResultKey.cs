namespace GalleVio.Ai
{
    /// <summary>Names one machine-learning result: its id and its name.</summary>
    public class LearningResultKey
    {
        public string Id { get; set; } = "";
        public string Name { get; set; } = "";

        /// <summary>No result chosen.</summary>
        public static LearningResultKey Empty => new LearningResultKey();
    }
}
