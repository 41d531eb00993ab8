namespace Ralvero.VALVARIO.KMLib.Operation.Plugin
{
    /// <summary> プラグインに渡す稼働区間の集合(OperationSpans) </summary>
    public interface IOperationSpans
    {
    }
}
