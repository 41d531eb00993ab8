namespace Ralvero.VALVARIO.KML
{

    /// <summary>
    /// 各APCモデル記号
    /// </summary>
    /// <remarks>
    /// XMLに保存される値のため変更禁止。
    /// MPS300B SIを変更とかに向けた一時的な仕組みでもあるため、そこに取り込みやすいように、このクラス(インスタンス)で定義する
    /// </remarks>
    public enum ApcAtcModalType { M, None }

}
