namespace Ralvero.VALVARIO.KMLib
{
    /// <summary> ビューアのメイン画面。グラフがそれを持つだけで、メンバは呼ばれない。 </summary>
    public interface IViewerMainForm
    {
    }
}
