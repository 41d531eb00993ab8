namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary> How a chip-fragmentation (or chatter-suppression) program was made. </summary>
    public enum ChipFragPrgType
    {
        Conversational,
        Macro,
    }
}
