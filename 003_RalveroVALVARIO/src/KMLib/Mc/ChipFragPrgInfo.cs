namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary> Whether a program carries the chip-fragmentation marker, its kind and version (McPrgCode.GetChipFragPrgInfo). </summary>
    public class ChipFragPrgInfo
    {
        public bool IsChipFragPrg { get; set; }
        public ChipFragPrgType ChipFragPrgType { get; set; }
        public double ChipFragPrgVersion { get; set; }
    }
}
