/*
 * G-code type: None, the zero default, or A, B or C.
 */
namespace GalleVio.Enums
{
    public enum GCodeType
    {
        None,
        A,
        B,
        C,
    }
}
