namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary> Whether a program carries the chatter-suppression marker, its kind and version (McPrgCode.GetChatterSupPrgInfo). </summary>
    public class ChatterSupPrgInfo
    {
        public bool IsChatterSupPrg { get; set; }
        public ChipFragPrgType ChatterSupPrgType { get; set; }
        public double ChatterSupPrgVersion { get; set; }
    }
}
