/*
 * CNC operation modes. Each member has an explicit value, so inserting or reordering members
 * leaves the other numbers unchanged.
 */
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// 自動運転モード (CNC mode selection)
    /// </summary>
    public enum McAutoRunMode
    {
        MDI = 0,
        Memory = 1,
        None = 2,
        Edit = 3,
        Handle = 4,
        Jog = 5,
        TeachInJog = 6,
        TeachInHandle = 7,
        INC_Feed = 8,
        Reference = 9,
        Remoto = 10,
        TAPE_DNC = 11,
    }
}
