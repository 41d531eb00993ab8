/*
 * Implementing controls run Init to settle their appearance before display.
 */
namespace Ralvero.VALVARIO.KMLib.Controls
{
    /// <summary> 画面表示前に見た目を整えるコントロール </summary>
    public interface IGuiInitializable
    {
        void Init();
    }
}
