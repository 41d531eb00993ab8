/*
 * Opens the logger, viewer or tutorial manual; each derived class decides how.
 */
namespace Ralvero.VALVARIO.KMLib.Manuals
{
    /// <summary> マニュアル機能(ロガー、ビューア、チュートリアルのマニュアルを開く) </summary>
    public abstract class ManualBase
    {
        public abstract void ShowLogger();
        public abstract void ShowViewer();
        public abstract void ShowTutorial();
    }
}
