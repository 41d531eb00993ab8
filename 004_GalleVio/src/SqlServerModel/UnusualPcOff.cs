/*
 * Declares UnusualPcOff, a class with no members of its own.
 */
namespace GalleVio.SqlServerModel
{
    public class UnusualPcOff
    {
    }
}
