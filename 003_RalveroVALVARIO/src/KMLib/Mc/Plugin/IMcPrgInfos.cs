namespace Ralvero.VALVARIO.KMLib.Mc.Plugin
{
    /// <summary> プラグインに渡すNCプログラム情報の集合(McPrgInfos) </summary>
    public interface IMcPrgInfos
    {
    }
}
