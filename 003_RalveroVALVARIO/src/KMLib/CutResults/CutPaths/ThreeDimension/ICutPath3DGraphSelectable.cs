/*
 * CutPath3DGraph calls SelectSpan on each movie-mode draw with the span of the current point.
 */
namespace Ralvero.VALVARIO.KMLib.CutResults.CutPaths.ThreeDimension
{
    /// <summary> 3D軌跡グラフの再生位置に合わせてプログラム区間を選ぶもの </summary>
    public interface ICutPath3DGraphSelectable
    {
        void SelectSpan(PrgSpan span);
    }
}
