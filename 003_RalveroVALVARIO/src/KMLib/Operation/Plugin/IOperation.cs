namespace Ralvero.VALVARIO.KMLib.Operation.Plugin
{
    /// <summary> プラグインに渡す稼働データ1件(Operation) </summary>
    public interface IOperation
    {
    }
}
