/*
 * Seven graph axis roles, from PointX at 0 to Label at 6.
 */
namespace Ralvero.VALVARIO.KMV.DataSources
{
    public enum GraphAxisType
    {
        PointX, PointY, LineX, LineY, CircleGroup, CircleAggregate, Label
    }

}
