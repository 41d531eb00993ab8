/*
 * A class with no members, holding no data or behaviour.
 */
namespace GalleVio.SqlServerModel
{
    public class SpecificCutForceKcInfo
    {
    }
}
