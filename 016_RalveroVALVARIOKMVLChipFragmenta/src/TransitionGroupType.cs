namespace Ralvero.VALVARIO.KMVL
{
    /// <summary>Grouping levels of a power transition, coarsest first.</summary>
    public enum TransitionGroupType
    {
        FACTORY,
        BUILDING,
        LINE,
        MC,
        OPE_TYPE,
    }
}
