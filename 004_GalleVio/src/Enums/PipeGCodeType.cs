/*
 * Same names as GCodeType, but a separate type: None, A, B or C.
 */
namespace GalleVio.Enums
{
    public enum PipeGCodeType
    {
        None,
        A,
        B,
        C,
    }
}
