/*
 * A class with no members, so it carries no data.
 */
namespace GalleVio.ServiceArgses
{
    public class AddToolWearRateArgs
    {
    }
}
