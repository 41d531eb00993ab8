/*
 * Every override has an empty body, so any Show call is harmless here.
 */
namespace Ralvero.VALVARIO.KMLib.Manuals
{
    /// <summary> マニュアル機能が設定されていないときの既定。何も開かない。 </summary>
    public class ManualNull : ManualBase
    {
        public override void ShowLogger() { }
        public override void ShowViewer() { }
        public override void ShowTutorial() { }
    }
}
