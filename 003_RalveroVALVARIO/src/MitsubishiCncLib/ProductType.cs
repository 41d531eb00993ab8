/*
 * Product types valued 0 to 4; Unknone is -1, so it is not the default 0.
 */
namespace Ralvero.VALVARIO.MitsubishiCncLib
{
    public enum ProductType
    {
        C70,
        M700,
        C64,
        M730_M750,
        M800,
        Unknone = -1
    }
}
