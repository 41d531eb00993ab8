/*
 * Welder abnormality level: Normal, the zero default, or Caution.
 */
namespace GalleVio.Enums
{
    public enum WelderAbnormalLvType
    {
        Normal,
        Caution,
    }
}
